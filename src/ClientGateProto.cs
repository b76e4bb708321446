/*
 * Defines protobuf-net message contracts for a client and server gateway protocol: a connection
 * request and reply, entity and service method calls, routing data, filter rules, and descriptions
 * of entities, services and servers. Each class only holds data, and ProtoMember numbers fix the
 * wire tags. A field with a DefaultValue is left off the wire when it equals that value, and reads
 * back as the field initializer when absent, so the two must agree. Messages nest: EntityMessage,
 * FilterMessage and GlobalEntityMessage carry an Md5OrIndex as their method, ServiceMessage wraps
 * an EntityMessage and a ServiceId, ServiceInfo pairs an EntityInfo with a ServiceId, and
 * CustomMessage carries a RouteData. No call order is needed beyond setting properties before
 * serializing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;


namespace mobile.server
{
    /// <summary>
    /// Void has no members, so it serializes to an empty message unless its extension store holds
    /// captured fields. It can stand wherever a message type is required but nothing needs to be
    /// sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Void")]
    public class Void : IExtensible
    {
        /// <summary>
        /// The protobuf-net extension store stays null until the library asks for it with
        /// createIfMissing true. Fields whose tag numbers this class does not declare are kept
        /// here, so they can be written out again unchanged.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through
        /// IExtensible. The field is passed by ref so the shared helper can create and assign the
        /// store in place on first use; every class below repeats this same field and method pair.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The connection request has one required member, type, at tag 2; routes, deviceid, entityid
    /// and authmsg are optional byte fields at tags 1, 3, 4 and 5.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ConnectServerRequest")]
    public class ConnectServerRequest : IExtensible
    {
        /// <summary>
        /// Enum members are sent as varints of their numbers, not their names, so renumbering a
        /// member changes how every peer built on the old numbers reads it.
        /// </summary>
        [ProtoContract(Name = @"RequestType")]
        public enum RequestType
        {
            [ProtoEnum(Name = @"NEW_CONNECTION", Value = 0)]
            NEW_CONNECTION = 0,
            [ProtoEnum(Name = @"RE_CONNECTION", Value = 1)]
            RE_CONNECTION = 1,
            [ProtoEnum(Name = @"BIND_AVATAR", Value = 2)]
            BIND_AVATAR = 2,
        }

        /// <summary>
        /// The byte[] fields start null to match DefaultValue(null), so an unset field is left off
        /// the wire and an absent one reads back as null.
        /// </summary>
        private byte[] _routes = null;
        /// <summary>
        /// There is no initializer, so a new request starts as NEW_CONNECTION (0); because the
        /// member is required, even that value is written.
        /// </summary>
        private RequestType _type;
        private byte[] _deviceid = null;
        private byte[] _entityid = null;
        private byte[] _authmsg = null;
        private IExtension extensionObject;

        /// <summary>
        /// Only the tag number 1 goes on the wire; the Name string is the schema name and can
        /// differ from the C# property without affecting the bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"routes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] routes
        {
            get { return _routes; }
            set { _routes = value; }
        }
        /// <summary>
        /// TwosComplement on an enum gives a plain varint, which is a single byte for values 0 to
        /// 2. IsRequired means the field is emitted on every serialize.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RequestType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"deviceid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] deviceid
        {
            get { return _deviceid; }
            set { _deviceid = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"entityid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] entityid
        {
            get { return _entityid; }
            set { _entityid = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"authmsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] authmsg
        {
            get { return _authmsg; }
            set { _authmsg = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The reply keeps routes at tag 1 and a required type at tag 2, but puts entityid at tag 3,
    /// where the request uses tag 4. Bytes of one message therefore cannot be parsed as the other
    /// without entityid landing in a different field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ConnectServerReply")]
    public class ConnectServerReply : IExtensible
    {
        [ProtoContract(Name = @"ReplyType")]
        public enum ReplyType
        {
            [ProtoEnum(Name = @"BUSY", Value = 0)]
            BUSY = 0,
            [ProtoEnum(Name = @"CONNECTED", Value = 1)]
            CONNECTED = 1,
            [ProtoEnum(Name = @"RECONNECT_SUCCEEDED", Value = 2)]
            RECONNECT_SUCCEEDED = 2,
            [ProtoEnum(Name = @"RECONNECT_FAILED", Value = 3)]
            RECONNECT_FAILED = 3,
            [ProtoEnum(Name = @"FORBIDDEN", Value = 4)]
            FORBIDDEN = 4,
            [ProtoEnum(Name = @"MAX_CONNECTION", Value = 5)]
            MAX_CONNECTION = 5,
        }

        private byte[] _routes = null;
        /// <summary>
        /// This defaults to BUSY (0) and, being required, is always sent, so a reply built without
        /// setting type is read as BUSY by the receiver.
        /// </summary>
        private ReplyType _type;
        private byte[] _entityid = null;
        private byte[] _extramsg = null;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"routes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] routes
        {
            get { return _routes; }
            set { _routes = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ReplyType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"entityid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] entityid
        {
            get { return _entityid; }
            set { _entityid = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"extramsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] extramsg
        {
            get { return _extramsg; }
            set { _extramsg = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A target is identified either by a hash in bytes or by an integer index. Both are optional
    /// and nothing here makes them exclusive, so an instance may carry both or neither.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Md5OrIndex")]
    public class Md5OrIndex : IExtensible
    {
        private byte[] _md5 = null;
        /// <summary>
        /// The -1 start value lets a reader tell "no index" apart from index 0, because 0 differs
        /// from the default and so is written.
        /// </summary>
        private int _index = -1;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"md5", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] md5
        {
            get { return _md5; }
            set { _md5 = value; }
        }
        /// <summary>
        /// ZigZag maps 0, -1, 1, -2 to 0, 1, 2, 3, so small negative values fit in one byte,
        /// whereas TwosComplement spends ten bytes on any negative int. The value -1 equals the
        /// default and is never written at all.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(-1)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds one required byte field, strexp, which is always written, and an optional index that
    /// defaults to -1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FilterObj")]
    public class FilterObj : IExtensible
    {
        private int _index = -1;
        private byte[] _strexp;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"strexp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] strexp
        {
            get { return _strexp; }
            set { _strexp = value; }
        }
        /// <summary>
        /// Unlike Md5OrIndex.index, this index uses TwosComplement. The value -2 costs ten bytes
        /// here but is the single byte 3 there, and a value written under one format and read under
        /// the other decodes to a different number.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The type field selects how targets are picked. By their names, filter goes with FILTER_EXP
    /// and idlist goes with ID_LIST, but nothing here enforces the pairing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FilterRule")]
    public class FilterRule : IExtensible
    {
        [ProtoContract(Name = @"RuleType")]
        public enum RuleType
        {
            /// <summary>
            /// BROAD_CAST is 0 and is also the default of the type member, so a plain broadcast
            /// rule needs no type on the wire.
            /// </summary>
            [ProtoEnum(Name = @"BROAD_CAST", Value = 0)]
            BROAD_CAST = 0,
            [ProtoEnum(Name = @"FILTER_EXP", Value = 1)]
            FILTER_EXP = 1,
            [ProtoEnum(Name = @"ID_LIST", Value = 2)]
            ID_LIST = 2,
        }

        /// <summary>
        /// Because this matches DefaultValue, a broadcast rule writes no tag 1, and a rule arriving
        /// without tag 1 reads back as BROAD_CAST.
        /// </summary>
        private RuleType _type = RuleType.BROAD_CAST;
        private FilterObj _filter = null;
        /// <summary>
        /// The list is created once and never replaced, so idlist is never null. protobuf-net
        /// appends decoded entries to it and writes each element as its own tag-3 entry, and an
        /// empty list writes nothing.
        /// </summary>
        private readonly List<byte[]> _idlist = new List<byte[]>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(RuleType.BROAD_CAST)]
        public RuleType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public FilterObj filter
        {
            get { return _filter; }
            set { _filter = value; }
        }
        /// <summary>
        /// With no setter, callers fill the list with Add rather than by assigning a new list;
        /// duplicates are kept as separate entries.
        /// </summary>
        [ProtoMember(3, Name = @"idlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<byte[]> idlist
        {
            get { return _idlist; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds rule as raw bytes rather than as a FilterRule object, a required method at tag 2, and
    /// optional parameters bytes at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FilterMessage")]
    public class FilterMessage : IExtensible
    {
        private byte[] _rule = null;
        /// <summary>
        /// This starts null with no DefaultValue, while the member at tag 2 is declared required,
        /// so it is the one field a sender has to supply.
        /// </summary>
        private Md5OrIndex _method;
        private byte[] _parameters = null;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] rule
        {
            get { return _rule; }
            set { _rule = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"method", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Md5OrIndex method
        {
            get { return _method; }
            set { _method = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Six tags are used: optional routes and id, a required method at tag 3, optional parameters,
    /// and the two flags reliable and localid with non-zero defaults.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EntityMessage")]
    public class EntityMessage : IExtensible
    {
        private byte[] _routes = null;
        private byte[] _id = null;
        private Md5OrIndex _method;
        private byte[] _parameters = null;
        /// <summary>
        /// The field starts true like its DefaultValue, so setting false writes tag 5, leaving true
        /// writes nothing, and a message without tag 5 reads back as true. Changing the initializer
        /// or the attribute alone would break this; for example, an initializer of false would turn
        /// every unsent true into false on arrival.
        /// </summary>
        private bool _reliable = true;
        /// <summary>
        /// At -1, localid is omitted, while 0 or any other value is written as a varint; a negative
        /// value other than -1 costs ten bytes under TwosComplement.
        /// </summary>
        private int _localid = -1;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"routes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] routes
        {
            get { return _routes; }
            set { _routes = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"method", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Md5OrIndex method
        {
            get { return _method; }
            set { _method = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"reliable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(true)]
        public bool reliable
        {
            get { return _reliable; }
            set { _reliable = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"localid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int localid
        {
            get { return _localid; }
            set { _localid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Combines a direction-like type with two optional identifiers, strid as bytes and intid as an
    /// int; nothing here requires either one to be set.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RouteData")]
    public class RouteData : IExtensible
    {
        [ProtoContract(Name = @"RouteType")]
        public enum RouteType
        {
            [ProtoEnum(Name = @"Default", Value = 0)]
            Default = 0,
            [ProtoEnum(Name = @"Client2Server", Value = 1)]
            Client2Server = 1,
            [ProtoEnum(Name = @"Server2Client", Value = 2)]
            Server2Client = 2,
            [ProtoEnum(Name = @"Server2Sserver", Value = 3)]
            Server2Sserver = 3,
            [ProtoEnum(Name = @"Client2Service", Value = 4)]
            Client2Service = 4,
            [ProtoEnum(Name = @"Service2Client", Value = 5)]
            Service2Client = 5,
            [ProtoEnum(Name = @"Server2Service", Value = 6)]
            Server2Service = 6,
            [ProtoEnum(Name = @"Service2Server", Value = 7)]
            Service2Server = 7,
        }

        /// <summary>
        /// Default (0) matches DefaultValue, so a RouteData with only strid set serializes as just
        /// tag 2.
        /// </summary>
        private RouteType _type = RouteType.Default;
        private byte[] _strid = null;
        /// <summary>
        /// Starting at -1 keeps intid 0 distinguishable from "not set", since 0 is written and -1
        /// is not.
        /// </summary>
        private int _intid = -1;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(RouteType.Default)]
        public RouteType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"strid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] strid
        {
            get { return _strid; }
            set { _strid = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"intid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int intid
        {
            get { return _intid; }
            set { _intid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Both members are optional with null defaults, so a fresh CustomMessage serializes to zero
    /// bytes; route is a nested message and msg is opaque bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CustomMessage")]
    public class CustomMessage : IExtensible
    {
        private RouteData _route = null;
        private byte[] _msg = null;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public RouteData route
        {
            get { return _route; }
            set { _route = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"ServiceId")]
    public class ServiceId : IExtensible
    {
        /// <summary>
        /// The field order differs from the tag order, and only the ProtoMember numbers matter:
        /// service_type is tag 1, service_subid tag 2, and id tag 3.
        /// </summary>
        private int _service_subid = 0;
        /// <summary>
        /// This has no initializer and no DefaultValue, and the member is required, so it is
        /// written on every serialize.
        /// </summary>
        private byte[] _service_type;
        private byte[] _id = null;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"service_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] service_type
        {
            get { return _service_type; }
            set { _service_type = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"service_subid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int service_subid
        {
            get { return _service_subid; }
            set { _service_subid = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] id
        {
            get { return _id; }
            set { _id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// entity_msg is tag 1 and required even though its field is declared second; protobuf-net
    /// orders the output by tag number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ServiceMessage")]
    public class ServiceMessage : IExtensible
    {
        private ServiceId _service_id = null;
        /// <summary>
        /// This starts null; it is the only required member of ServiceMessage.
        /// </summary>
        private EntityMessage _entity_msg;
        /// <summary>
        /// A hash_key of 0 is not written, so a receiver cannot tell an explicit 0 apart from an
        /// absent key.
        /// </summary>
        private int _hash_key = 0;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"entity_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public EntityMessage entity_msg
        {
            get { return _entity_msg; }
            set { _entity_msg = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ServiceId service_id
        {
            get { return _service_id; }
            set { _service_id = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"hash_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int hash_key
        {
            get { return _hash_key; }
            set { _hash_key = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// method, parameters and reliable match EntityMessage in meaning but sit at tags 2 to 4, with
    /// target at tag 1 and no localid. The two classes therefore do not read each other's bytes
    /// field for field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GlobalEntityMessage")]
    public class GlobalEntityMessage : IExtensible
    {
        private byte[] _target = null;
        private Md5OrIndex _method;
        private byte[] _parameters = null;
        /// <summary>
        /// As in EntityMessage, only a false value puts tag 4 on the wire.
        /// </summary>
        private bool _reliable = true;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] target
        {
            get { return _target; }
            set { _target = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"method", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Md5OrIndex method
        {
            get { return _method; }
            set { _method = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"reliable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(true)]
        public bool reliable
        {
            get { return _reliable; }
            set { _reliable = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// All four members are optional and start null, so any subset may be present; type is a nested
    /// Md5OrIndex rather than an enum.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EntityInfo")]
    public class EntityInfo : IExtensible
    {
        private byte[] _routes = null;
        private Md5OrIndex _type = null;
        private byte[] _id = null;
        private byte[] _info = null;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"routes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] routes
        {
            get { return _routes; }
            set { _routes = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Md5OrIndex type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] info
        {
            get { return _info; }
            set { _info = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"ServiceInfo")]
    public class ServiceInfo : IExtensible
    {
        /// <summary>
        /// The nested enums name the legal values, but the properties below are int, so compare
        /// against casts such as (int)ForwardType.Every.
        /// </summary>
        [ProtoContract(Name = @"ForwardType")]
        public enum ForwardType
        {
            [ProtoEnum(Name = @"Any", Value = 0)]
            Any = 0,
            [ProtoEnum(Name = @"Every", Value = 1)]
            Every = 1,
            [ProtoEnum(Name = @"Hash", Value = 2)]
            Hash = 2,
        }

        [ProtoContract(Name = @"LayoutType")]
        public enum LayoutType
        {
            [ProtoEnum(Name = @"AnyWhere", Value = 0)]
            AnyWhere = 0,
            [ProtoEnum(Name = @"EveryWhere", Value = 1)]
            EveryWhere = 1,
        }

        /// <summary>
        /// Both nested messages start null with no DefaultValue, and both members are required, so
        /// a complete ServiceInfo carries an EntityInfo and a ServiceId.
        /// </summary>
        private EntityInfo _entity_info;
        private ServiceId _service_id;
        /// <summary>
        /// forward_type and layout_type are stored as int rather than as the nested enums, so
        /// values outside those enums survive a round trip instead of being rejected.
        /// A service that says nothing is forwarded by hash, and Hash is the one value that is not
        /// written.
        /// </summary>
        private int _forward_type = (int)ForwardType.Hash;
        private int _layout_type = (int)LayoutType.AnyWhere;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"entity_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public EntityInfo entity_info
        {
            get { return _entity_info; }
            set { _entity_info = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ServiceId service_id
        {
            get { return _service_id; }
            set { _service_id = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"forward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)ForwardType.Hash)]
        public int forward_type
        {
            get { return _forward_type; }
            set { _forward_type = value; }
        }
        /// <summary>
        /// For layout_type, AnyWhere (0) is the omitted value, unlike forward_type, so EveryWhere
        /// (1) is the only member that appears on the wire.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"layout_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)LayoutType.AnyWhere)]
        public int layout_type
        {
            get { return _layout_type; }
            set { _layout_type = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds a required message payload, always written, plus an optional routes field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OutBandInfo")]
    public class OutBandInfo : IExtensible
    {
        private byte[] _routes = null;
        private byte[] _message;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"routes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] routes
        {
            get { return _routes; }
            set { _routes = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] message
        {
            get { return _message; }
            set { _message = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"ServerInfo")]
    public class ServerInfo : IExtensible
    {
        /// <summary>
        /// SvrType names one value, 1, while the svrtype property stays an int, so it carries any
        /// number, including ones the enum does not list.
        /// </summary>
        [ProtoContract(Name = @"SvrType")]
        public enum SvrType
        {
            [ProtoEnum(Name = @"NormalServer", Value = 1)]
            NormalServer = 1,
        }

        private int _sid = 0;
        /// <summary>
        /// A banclient of false matches the default and is not written; only true puts tag 4 on the
        /// wire.
        /// </summary>
        private bool _banclient = false;
        private byte[] _ip;
        /// <summary>
        /// There is no initializer, so port is 0 until set, and as a required member that 0 is
        /// still written.
        /// </summary>
        private int _port;
        /// <summary>
        /// At 0 the field is left off the wire, so NormalServer (1) is written explicitly while an
        /// unset svrtype reads back as 0.
        /// </summary>
        private int _svrtype = 0;
        /// <summary>
        /// A servername left null is omitted; ip, in contrast, is required bytes at tag 1.
        /// </summary>
        private byte[] _servername = null;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"banclient", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(false)]
        public bool banclient
        {
            get { return _banclient; }
            set { _banclient = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"svrtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int svrtype
        {
            get { return _svrtype; }
            set { _svrtype = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"servername", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] servername
        {
            get { return _servername; }
            set { _servername = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
