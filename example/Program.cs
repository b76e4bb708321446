/*
 * Builds five gateway messages, serializes each with protobuf-net into a byte array while printing
 * its type name and its bytes as hyphen-separated hex, then deserializes every array back into its
 * own type and prints selected fields. Encode and Decode both work on in-memory streams, so
 * nothing touches a network or file, and Text turns byte-array fields into readable strings.
 */
using System;
using System.IO;
using System.Text;
using ProtoBuf;

namespace mobile.server.Example
{
    /// <summary>
    /// Encodes a few gateway messages with protobuf-net, prints their bytes, then decodes them
    /// back and prints their fields.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Serializes into a fresh MemoryStream and copies the contents out with ToArray. A message
        /// with nothing to write gives an empty array, which is printed as "(no bytes)" instead of
        /// a blank. The type name is padded to 22 columns so the hex columns line up.
        /// </summary>
        static byte[] Encode<T>(T message)
        {
            var stream = new MemoryStream();
            Serializer.Serialize(stream, message);
            byte[] bytes = stream.ToArray();
            Console.WriteLine("{0,-22} {1}", typeof(T).Name, bytes.Length == 0 ? "(no bytes)" : BitConverter.ToString(bytes));
            return bytes;
        }

        /// <summary>
        /// Reads the whole array as one message of type T. The stream is new, so reading starts at
        /// its first byte.
        /// </summary>
        static T Decode<T>(byte[] bytes)
        {
            return Serializer.Deserialize<T>(new MemoryStream(bytes));
        }

        /// <summary>
        /// Unset bytes fields decode as null, so they print as "(none)" instead of throwing. For
        /// example, entityid in the connect request is never set.
        /// </summary>
        static string Text(byte[] bytes)
        {
            return bytes == null ? "(none)" : Encoding.UTF8.GetString(bytes);
        }

        public static void Main()
        {
            byte[] seedRequest = Encode(new Void());
            byte[] seedReply = Encode(new SessionSeed { seed = -5 });
            byte[] connect = Encode(new ConnectServerRequest { type = ConnectServerRequest.RequestType.NEW_CONNECTION, deviceid = Encoding.UTF8.GetBytes("device-1") });
            // The method is named by index 12 instead of by md5. reliable and localid are left
            // unset, so the decode below prints the values the type gives them when absent.
            byte[] call = Encode(new EntityMessage { id = Encoding.UTF8.GetBytes("avatar"), method = new Md5OrIndex { index = 12 }, parameters = Encoding.UTF8.GetBytes("hello") });
            byte[] chat = Encode(new OutBandInfo { message = Encoding.UTF8.GetBytes("hi all") });
            Console.WriteLine();

            // Void carries no fields, so only its type name and byte count are shown. The tests
            // expect that count to be zero.
            Console.WriteLine("seed_request: {0} read from {1} bytes", Decode<Void>(seedRequest).GetType().Name, seedRequest.Length);
            Console.WriteLine("seed_reply: seed={0}", Decode<SessionSeed>(seedReply).seed);
            var request = Decode<ConnectServerRequest>(connect);
            Console.WriteLine("connect_server: type={0} deviceid={1} entityid={2}", request.type, Text(request.deviceid), Text(request.entityid));
            var message = Decode<EntityMessage>(call);
            Console.WriteLine("entity_message: id={0} method.index={1} parameters={2} reliable={3} localid={4}",
                Text(message.id), message.method.index, Text(message.parameters), message.reliable, message.localid);
            Console.WriteLine("chat_to_client: message={0}", Text(Decode<OutBandInfo>(chat).message));
        }
    }
}
