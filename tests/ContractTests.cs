/*
 * Pins the exact protobuf-net wire bytes of each gateway message type and checks that decoding
 * gives the fields back. Any change to field numbers, wire types, defaults or required flags shows
 * up as a failing byte comparison. Each test runs messages through the shared Encode and Decode
 * helpers, which use in-memory streams with no framing, and compares the output against
 * hand-written arrays. Some tests nest one message's encoded bytes inside a bytes field of
 * another, as the handshake and filtered dispatch do. Others check the defaults applied when a
 * field is absent, and that unknown fields survive a rewrite.
 */
using System.IO;
using System.Text;
using ProtoBuf;
using Xunit;

namespace mobile.server.Tests
{
    public class ContractTests
    {
        /// <summary>
        /// Unlike the example program's helper, this prints nothing. The raw array is what the
        /// assertions compare.
        /// </summary>
        static byte[] Encode<T>(T message)
        {
            var stream = new MemoryStream();
            Serializer.Serialize(stream, message);
            return stream.ToArray();
        }

        static T Decode<T>(byte[] bytes)
        {
            return Serializer.Deserialize<T>(new MemoryStream(bytes));
        }

        /// <summary>
        /// ASCII keeps each test character to one byte, so the expected arrays can spell payloads
        /// as single (byte)'c' entries.
        /// </summary>
        static byte[] B(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        [Fact]
        public void Handshake_SeedThenEncryptedSessionKey()
        {
            // An empty Void serializes to zero bytes, and zero bytes decode to a non-null Void, so
            // an empty payload is a valid message.
            Assert.Empty(Encode(new Void()));
            Assert.NotNull(Decode<Void>(new byte[0]));

            var seed = new SessionSeed { seed = -1 };
            byte[] seedBytes = Encode(seed);
            // seed uses wire type 1 (fixed 64-bit, key 0x09), so -1 becomes eight 0xFF bytes
            // instead of a ten-byte varint.
            Assert.Equal(new byte[] { 0x09, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, seedBytes);
            Assert.Equal(-1L, Decode<SessionSeed>(seedBytes).seed);

            var key = new SessionKey { random_padding_header = B("h"), session_key = B("k"), seed = -2, random_padding_tail = B("t") };
            byte[] keyBytes = Encode(key);
            // Fields appear in field-number order, 1 to 4. seed -2 is again fixed64, written as
            // its low byte 0xFE followed by seven 0xFF.
            Assert.Equal(new byte[] { 0x0A, 1, (byte)'h', 0x12, 1, (byte)'k', 0x19, 0xFE, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x22, 1, (byte)'t' }, keyBytes);

            var sent = new EncryptString { encryptstr = keyBytes };
            // The SessionKey bytes travel as the opaque encryptstr of an EncryptString. Reading
            // them takes two decodes: the outer wrapper first, then the inner bytes as a
            // SessionKey.
            var received = Decode<SessionKey>(Decode<EncryptString>(Encode(sent)).encryptstr);
            Assert.Equal(B("h"), received.random_padding_header);
            Assert.Equal(B("k"), received.session_key);
            Assert.Equal(-2L, received.seed);
            Assert.Equal(B("t"), received.random_padding_tail);
        }

        [Fact]
        public void Connect_RequestAndReply()
        {
            var request = new ConnectServerRequest { routes = B("r"), type = ConnectServerRequest.RequestType.BIND_AVATAR, deviceid = B("d"), entityid = B("e"), authmsg = B("a") };
            byte[] bytes = Encode(request);
            // BIND_AVATAR is written as varint 2 under key 0x10, which is field 2 with the varint
            // wire type.
            Assert.Equal(new byte[] { 0x0A, 1, (byte)'r', 0x10, 2, 0x1A, 1, (byte)'d', 0x22, 1, (byte)'e', 0x2A, 1, (byte)'a' }, bytes);
            var read = Decode<ConnectServerRequest>(bytes);
            Assert.Equal(ConnectServerRequest.RequestType.BIND_AVATAR, read.type);
            Assert.Equal(B("a"), read.authmsg);

            var reply = Decode<ConnectServerReply>(Encode(new ConnectServerReply { type = ConnectServerReply.ReplyType.CONNECTED, entityid = B("e"), extramsg = B("x") }));
            Assert.Equal(ConnectServerReply.ReplyType.CONNECTED, reply.type);
            Assert.Equal(B("x"), reply.extramsg);
            // routes was never set on the reply, and an absent bytes field reads back as null, not
            // as an empty array.
            Assert.Null(reply.routes);
        }

        [Fact]
        public void Connect_RequiredTypeIsWrittenWhenZero()
        {
            // NEW_CONNECTION and BUSY are both enum value 0, yet the field is still written as
            // 0x10 0. Defaulted optional fields tested later are left off instead, so this marks
            // type as required.
            Assert.Equal(new byte[] { 0x10, 0 }, Encode(new ConnectServerRequest { type = ConnectServerRequest.RequestType.NEW_CONNECTION }));
            Assert.Equal(new byte[] { 0x10, 0 }, Encode(new ConnectServerReply { type = ConnectServerReply.ReplyType.BUSY }));
        }

        [Fact]
        public void EntityCalls_ByMd5AndByIndex()
        {
            var byMd5 = new EntityMessage { id = B("i"), method = new Md5OrIndex { md5 = B("m5") }, parameters = B("p"), reliable = false, localid = 5 };
            byte[] bytes = Encode(byMd5);
            // method is a nested message (key 0x1A, length 4) holding md5 as its field 1.
            // reliable=false and localid=5 are written because they differ from their defaults.
            Assert.Equal(new byte[] { 0x12, 1, (byte)'i', 0x1A, 4, 0x0A, 2, (byte)'m', (byte)'5', 0x22, 1, (byte)'p', 0x28, 0, 0x30, 5 }, bytes);
            var read = Decode<EntityMessage>(bytes);
            Assert.Equal(B("m5"), read.method.md5);
            // index was not sent, so it reads back as its default of -1 alongside the md5.
            Assert.Equal(-1, read.method.index);
            Assert.False(read.reliable);
            Assert.Equal(5, read.localid);

            var global = Decode<GlobalEntityMessage>(Encode(new GlobalEntityMessage { target = B("t"), method = new Md5OrIndex { index = 3 }, reliable = false }));
            Assert.Equal(B("t"), global.target);
            Assert.Equal(3, global.method.index);
            Assert.False(global.reliable);

            // index is zigzag-encoded, so 3 maps to 2*3 = 6, carried under field 2.
            Assert.Equal(new byte[] { 0x10, 6 }, Encode(new Md5OrIndex { index = 3 }));
            Assert.Equal(3, Decode<Md5OrIndex>(new byte[] { 0x10, 6 }).index);
        }

        [Fact]
        public void DefaultsAreNotWrittenAndReadBackWhenAbsent()
        {
            // Only method is written. reliable and localid keep their defaults, true and -1, so
            // they stay off the wire, and decoding restores those same values.
            byte[] bytes = Encode(new EntityMessage { method = new Md5OrIndex { index = 3 } });
            Assert.Equal(new byte[] { 0x1A, 2, 0x10, 6 }, bytes);
            var read = Decode<EntityMessage>(bytes);
            Assert.True(read.reliable);
            Assert.Equal(-1, read.localid);

            // An empty Md5OrIndex still appears as a zero-length field 2, so a set method is
            // written even when it holds nothing.
            Assert.Equal(new byte[] { 0x12, 0 }, Encode(new GlobalEntityMessage { method = new Md5OrIndex() }));
            Assert.True(Decode<GlobalEntityMessage>(new byte[] { 0x12, 0 }).reliable);
            Assert.Equal(-1, Decode<Md5OrIndex>(new byte[0]).index);
        }

        [Fact]
        public void Md5OrIndexIsZigZagWhileFilterObjIsTwosComplement()
        {
            // ZigZag maps a negative n to -2n-1, so -2 becomes 3 and fits in one byte.
            Assert.Equal(new byte[] { 0x10, 3 }, Encode(new Md5OrIndex { index = -2 }));
            Assert.Equal(-2, Decode<Md5OrIndex>(new byte[] { 0x10, 3 }).index);

            // FilterObj.index uses a plain varint instead. There, -2 is sign-extended to 64 bits
            // and takes ten bytes, the last being 0x01.
            byte[] twos = { 0x0A, 0, 0x10, 0xFE, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01 };
            Assert.Equal(twos, Encode(new FilterObj { strexp = new byte[0], index = -2 }));
            Assert.Equal(-2, Decode<FilterObj>(twos).index);
        }

        [Fact]
        public void EntityCreateAndDestroy()
        {
            // No EntityInfo field is written when unset, so a fresh instance encodes to nothing.
            Assert.Empty(Encode(new EntityInfo()));

            var info = new EntityInfo { routes = B("r"), type = new Md5OrIndex { index = 1 }, id = B("i"), info = B("x") };
            byte[] bytes = Encode(info);
            // type is a nested Md5OrIndex whose index 1 is zigzagged to 2.
            Assert.Equal(new byte[] { 0x0A, 1, (byte)'r', 0x12, 2, 0x10, 2, 0x1A, 1, (byte)'i', 0x22, 1, (byte)'x' }, bytes);
            var read = Decode<EntityInfo>(bytes);
            Assert.Equal(1, read.type.index);
            Assert.Equal(B("x"), read.info);
        }

        [Fact]
        public void FilteredDispatch_RuleBytesHoldAFilterRule()
        {
            // rule is a bytes field holding a separately encoded FilterRule. An empty FilterRule
            // encodes to nothing, so rule arrives as an empty array.
            var broadcast = new FilterMessage { rule = Encode(new FilterRule()), method = new Md5OrIndex { index = 0 }, parameters = B("p") };
            var readBroadcast = Decode<FilterMessage>(Encode(broadcast));
            Assert.Empty(readBroadcast.rule);
            // Decoding those empty bytes gives BROAD_CAST, which makes it FilterRule's default
            // type and one that is never written.
            Assert.Equal(FilterRule.RuleType.BROAD_CAST, Decode<FilterRule>(readBroadcast.rule).type);
            // The explicit index 0 reads back as 0, not the -1 default, so it was written.
            Assert.Equal(0, readBroadcast.method.index);

            var exp = new FilterRule { type = FilterRule.RuleType.FILTER_EXP, filter = new FilterObj { strexp = B("a") } };
            // FILTER_EXP is enum value 1. The nested FilterObj holds only strexp, and its unset
            // index reads back as -1 below.
            Assert.Equal(new byte[] { 0x08, 1, 0x12, 3, 0x0A, 1, (byte)'a' }, Encode(exp));
            var readExp = Decode<FilterRule>(Decode<FilterMessage>(Encode(new FilterMessage { rule = Encode(exp), method = new Md5OrIndex() })).rule);
            Assert.Equal(FilterRule.RuleType.FILTER_EXP, readExp.type);
            Assert.Equal(B("a"), readExp.filter.strexp);
            Assert.Equal(-1, readExp.filter.index);

            var ids = new FilterRule { type = FilterRule.RuleType.ID_LIST };
            ids.idlist.Add(B("x"));
            ids.idlist.Add(B("y"));
            byte[] idBytes = Encode(ids);
            // Each repeated idlist entry gets its own key 0x1A, written in insertion order and
            // read back in the same order.
            Assert.Equal(new byte[] { 0x08, 2, 0x1A, 1, (byte)'x', 0x1A, 1, (byte)'y' }, idBytes);
            var readIds = Decode<FilterRule>(idBytes);
            Assert.Equal(new[] { B("x"), B("y") }, readIds.idlist);
        }

        [Fact]
        public void Services_MessageInfoAndMailbox()
        {
            var serviceId = new ServiceId { service_type = B("s"), service_subid = 2, id = B("i") };
            var message = new ServiceMessage { entity_msg = new EntityMessage { method = new Md5OrIndex { index = 1 } }, service_id = serviceId, hash_key = 7 };
            byte[] bytes = Encode(message);
            // entity_msg and service_id are nested messages, each preceded by its length, and
            // hash_key 7 is a varint in field 3. service_subid 2 is written as plain 2, so it is
            // not zigzagged.
            Assert.Equal(new byte[] { 0x0A, 4, 0x1A, 2, 0x10, 2, 0x12, 8, 0x0A, 1, (byte)'s', 0x10, 2, 0x1A, 1, (byte)'i', 0x18, 7 }, bytes);
            var read = Decode<ServiceMessage>(bytes);
            Assert.Equal(7, read.hash_key);
            Assert.Equal(2, read.service_id.service_subid);

            var info = Decode<ServiceInfo>(Encode(new ServiceInfo { entity_info = new EntityInfo { id = B("e") }, service_id = serviceId, layout_type = 1 }));
            Assert.Equal(B("e"), info.entity_info.id);
            // forward_type was not set, yet it reads back as ForwardType.Hash. layout_type 1
            // equals EveryWhere.
            Assert.Equal((int)ServiceInfo.ForwardType.Hash, info.forward_type);
            Assert.Equal((int)ServiceInfo.LayoutType.EveryWhere, info.layout_type);

            var mailbox = new ServiceMailbox { entitymb = new EntityMailbox { entityid = B("e"), serverinfo = new ServerInfo { ip = B("127.0.0.1"), port = 4000 } }, service_id = serviceId };
            var readMailbox = Decode<ServiceMailbox>(Encode(mailbox));
            Assert.Equal(B("e"), readMailbox.entitymb.entityid);
            Assert.Equal(4000, readMailbox.entitymb.serverinfo.port);
            Assert.Equal(B("s"), readMailbox.service_id.service_type);
            // An EntityMailbox without serverinfo writes only entityid.
            Assert.Equal(new byte[] { 0x0A, 1, (byte)'e' }, Encode(new EntityMailbox { entityid = B("e") }));
        }

        [Fact]
        public void ForwardTypeHashIsNotWrittenAndUnknownValuesSurvive()
        {
            var serviceId = new ServiceId { service_type = B("s") };
            // With forward_type left at its Hash default, no field 3 appears. The empty
            // entity_info is still written as a zero-length field 1.
            Assert.Equal(new byte[] { 0x0A, 0, 0x12, 3, 0x0A, 1, (byte)'s' }, Encode(new ServiceInfo { entity_info = new EntityInfo(), service_id = serviceId }));

            byte[] every = Encode(new ServiceInfo { entity_info = new EntityInfo(), service_id = serviceId, forward_type = 0 });
            // Setting forward_type to 0 writes 0x18 0 and reads back 0, so 0 is not the default
            // and is kept.
            Assert.Equal(new byte[] { 0x0A, 0, 0x12, 3, 0x0A, 1, (byte)'s', 0x18, 0 }, every);
            Assert.Equal(0, Decode<ServiceInfo>(every).forward_type);

            // forward_type is an int field, so a value such as 9 round-trips without any check
            // against ServiceInfo.ForwardType.
            Assert.Equal(9, Decode<ServiceInfo>(Encode(new ServiceInfo { entity_info = new EntityInfo(), service_id = serviceId, forward_type = 9 })).forward_type);
        }

        [Fact]
        public void CustomMessages()
        {
            Assert.Empty(Encode(new CustomMessage()));

            var message = new CustomMessage { route = new RouteData { type = RouteData.RouteType.Client2Service, strid = B("s") }, msg = B("m") };
            byte[] bytes = Encode(message);
            // Client2Service is written as varint 4 inside the nested route. intid is not written
            // and reads back as -1.
            Assert.Equal(new byte[] { 0x0A, 5, 0x08, 4, 0x12, 1, (byte)'s', 0x12, 1, (byte)'m' }, bytes);
            var read = Decode<CustomMessage>(bytes);
            Assert.Equal(RouteData.RouteType.Client2Service, read.route.type);
            Assert.Equal(-1, read.route.intid);

            var byInt = Decode<CustomMessage>(Encode(new CustomMessage { route = new RouteData { type = RouteData.RouteType.Server2Sserver, intid = 8 } }));
            Assert.Equal(RouteData.RouteType.Server2Sserver, byInt.route.type);
            Assert.Equal(8, byInt.route.intid);
            // With only intid sent, strid decodes as null.
            Assert.Null(byInt.route.strid);
        }

        [Fact]
        public void Chat()
        {
            byte[] bytes = Encode(new OutBandInfo { routes = B("r"), message = B("hi") });
            Assert.Equal(new byte[] { 0x0A, 1, (byte)'r', 0x12, 2, (byte)'h', (byte)'i' }, bytes);
            Assert.Equal(B("hi"), Decode<OutBandInfo>(bytes).message);
        }

        [Fact]
        public void AoiForwarding_AbsentIsNullEmptyIsEmpty()
        {
            var sent = new ForwardAoiInfo { routes = B("r"), info = new byte[0] };
            byte[] bytes = Encode(sent);
            // The empty info array is still written (key 0x1A, length 0), but the unset id is not.
            // After decoding, id is null while info is an empty array, so readers must handle both
            // cases.
            Assert.Equal(new byte[] { 0x0A, 1, (byte)'r', 0x1A, 0 }, bytes);
            var read = Decode<ForwardAoiInfo>(bytes);
            Assert.Equal(B("r"), read.routes);
            Assert.Null(read.id);
            Assert.NotNull(read.info);
            Assert.Empty(read.info);
        }

        [Fact]
        public void Servers_RequiredAlwaysWrittenBanclientOnlyWhenTrue()
        {
            // Port 0 is still written, while sid, banclient, svrtype and servername are left off,
            // which shows ip and port are required.
            Assert.Equal(new byte[] { 0x0A, 1, (byte)'h', 0x10, 0 }, Encode(new ServerInfo { ip = B("h") }));

            var banned = new ServerInfo { ip = B("h"), port = 300, sid = 1, banclient = true, svrtype = (int)ServerInfo.SvrType.NormalServer, servername = B("n") };
            byte[] bytes = Encode(banned);
            // 300 needs two varint bytes. Its low seven bits 0x2C plus the continuation bit give
            // 0xAC, followed by 300 >> 7 = 2. banclient true is written as 1.
            Assert.Equal(new byte[] { 0x0A, 1, (byte)'h', 0x10, 0xAC, 0x02, 0x18, 1, 0x20, 1, 0x28, 1, 0x32, 1, (byte)'n' }, bytes);
            var read = Decode<ServerInfo>(bytes);
            Assert.True(read.banclient);
            Assert.Equal(300, read.port);
            Assert.Equal(B("n"), read.servername);
        }

        [Fact]
        public void UnknownFieldsSurviveReadAndRewrite()
        {
            // Field 10 (varint 42) and field 11 (bytes "z") are unknown to EntityMailbox. The
            // assert requires them to be kept through the decode and written back after entityid,
            // byte for byte.
            byte[] fromNewerPeer = { 0x0A, 1, (byte)'e', 0x50, 42, 0x5A, 1, (byte)'z' };
            Assert.Equal(fromNewerPeer, Encode(Decode<EntityMailbox>(fromNewerPeer)));

            byte[] voidWithField = { 0x08, 1 };
            // Void writes nothing of its own, yet it still re-emits an unknown field 1 it has
            // read.
            Assert.Equal(voidWithField, Encode(Decode<Void>(voidWithField)));
        }
    }
}
