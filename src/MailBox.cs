/*
 * Defines addressing messages for remote targets: an EntityMailbox names an entity by its byte
 * identifier with optional server details, and a ServiceMailbox nests such an entity mailbox
 * together with a service identifier. Both are protobuf-net contracts whose tags fix the wire
 * layout, and both keep unrecognized fields in an extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace mobile.server
{
    [Serializable, ProtoContract(Name=@"EntityMailbox")]
    public class EntityMailbox : IExtensible
    {
        private byte[] _entityid;
        /// <summary>
        /// Required by the schema, but protobuf-net does not enforce it: a message that lacks field 1
        /// reads back with a null entityid, and a null value is simply not written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"entityid", DataFormat = DataFormat.Default)]
        public byte[] entityid
        {
            get { return _entityid; }
            set { _entityid = value; }
        }
        /// <summary>
        /// Optional and null by default, so a mailbox without server details serializes only its
        /// entity identifier.
        /// </summary>
        private ServerInfo _serverinfo = null;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"serverinfo", DataFormat = DataFormat.Default)]
        public ServerInfo serverinfo
        {
            get { return _serverinfo; }
            set { _serverinfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [Serializable, ProtoContract(Name=@"ServiceMailbox")]
    public class ServiceMailbox : IExtensible
    {
        /// <summary>
        /// Written as a length-delimited embedded message under tag 1, so the whole EntityMailbox,
        /// including its optional serverinfo, travels inside this one.
        /// </summary>
        private EntityMailbox _entitymb;
        [ProtoMember(1, IsRequired = true, Name=@"entitymb", DataFormat = DataFormat.Default)]
        public EntityMailbox entitymb
        {
            get { return _entitymb; }
            set { _entitymb = value; }
        }
        private ServiceId _service_id;
        [ProtoMember(2, IsRequired = true, Name=@"service_id", DataFormat = DataFormat.Default)]
        public ServiceId service_id
        {
            get { return _service_id; }
            set { _service_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }  
}
