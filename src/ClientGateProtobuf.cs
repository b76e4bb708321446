/*
 * Declares protobuf-net message contracts exchanged between a client and a gateway, plus two
 * interfaces that list the calls each side receives. Each message class is a plain property bag:
 * serialization reads and writes the backing fields through their ProtoMember tags, and fields
 * with unrecognized tags are kept in a per-instance extension object. Each interface method takes
 * one message and returns the Void message type.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace mobile.server
{
    /// <summary>
    /// Carries three opaque byte payloads, each optional; because the default is null, a null field
    /// is left off the wire and a missing field reads back as null.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ForwardAoiInfo")]
    public class ForwardAoiInfo : IExtensible
    {
        private byte[] _routes = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"routes", DataFormat = DataFormat.Default)]
        public byte[] routes
        {
            get { return _routes; }
            set { _routes = value; }
        }
        private byte[] _id = null;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public byte[] id
        {
            get { return _id; }
            set { _id = value; }
        }
        private byte[] _info = null;
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        public byte[] info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Lets protobuf-net hold fields with unrecognized tags so they survive a read-then-write
        /// round trip; the store is only created when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"EncryptString")]
    public class EncryptString : IExtensible
    {
        private byte[] _encryptstr;
        /// <summary>
        /// Tag 1 is this field's identity on the wire; renumbering it breaks compatibility with
        /// peers that still use the old number.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"encryptstr", DataFormat = DataFormat.Default)]
        public byte[] encryptstr
        {
            get { return _encryptstr; }
            set { _encryptstr = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    [Serializable, ProtoContract(Name=@"SessionSeed")]
    public class SessionSeed : IExtensible
    {
        private long _seed;
        /// <summary>
        /// FixedSize encodes the seed as an 8-byte fixed64 instead of a varint, so every seed costs
        /// exactly 8 bytes, whereas a negative long such as -1 would take 10 bytes as a varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"seed", DataFormat = DataFormat.FixedSize)]
        public long seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries the session key and seed between a leading and a trailing padding field; all four
    /// tags are required in the schema, and seed uses the same fixed 8-byte encoding as
    /// SessionSeed.seed.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SessionKey")]
    public class SessionKey : IExtensible
    {
        private byte[] _random_padding_header;
        [ProtoMember(1, IsRequired = true, Name=@"random_padding_header", DataFormat = DataFormat.Default)]
        public byte[] random_padding_header
        {
            get { return _random_padding_header; }
            set { _random_padding_header = value; }
        }
        private byte[] _session_key;
        [ProtoMember(2, IsRequired = true, Name=@"session_key", DataFormat = DataFormat.Default)]
        public byte[] session_key
        {
            get { return _session_key; }
            set { _session_key = value; }
        }
        private long _seed;
        [ProtoMember(3, IsRequired = true, Name=@"seed", DataFormat = DataFormat.FixedSize)]
        public long seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private byte[] _random_padding_tail;
        [ProtoMember(4, IsRequired = true, Name=@"random_padding_tail", DataFormat = DataFormat.Default)]
        public byte[] random_padding_tail
        {
            get { return _random_padding_tail; }
            set { _random_padding_tail = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Lists the calls the gateway makes on the client, one message each; seed_reply takes the
    /// SessionSeed contract and forward_aoi_info takes ForwardAoiInfo from this file.
    /// </summary>
    public interface IIGateClient
    {
        Void seed_reply(SessionSeed request);

        Void session_key_ok(Void request);

        Void connect_reply(ConnectServerReply request);

        Void create_entity(EntityInfo request);

        Void destroy_entity(EntityInfo request);

        Void entity_message(EntityMessage request);

        Void chat_to_client(OutBandInfo request);

        Void reg_md5_index(Md5OrIndex request);

        Void dispatch_filter_message(FilterMessage request);

        Void forward_aoi_info(ForwardAoiInfo request);

        Void custom_message(CustomMessage request);
    }

    /// <summary>
    /// Calls the client makes on the gateway service; each takes a single message and returns Void.
    /// </summary>
    public interface IIGateService
    {
        Void seed_request(Void request);

        Void session_key(EncryptString request);

        Void connect_server(ConnectServerRequest request);

        Void entity_message(EntityMessage request);

        Void soul_message(EntityMessage request);

        Void reg_md5_index(Md5OrIndex request);

        Void service_message(ServiceMessage request);

        /// <summary>
        /// Sends the same ForwardAoiInfo contract that the client side receives through
        /// forward_aoi_info.
        /// </summary>
        Void forward_aoi_pos_info(ForwardAoiInfo request);

        Void custom_message(CustomMessage request);
    }
}
