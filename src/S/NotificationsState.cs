/*
 * Wraps a list of ScheduledNotification entries as one protobuf-net message under tag 1. An
 * extension store keeps unknown fields through a read and a write.
 */
namespace S
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationsState")]
  public class NotificationsState : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    public NotificationsState() {}
    
    /// <summary>
    /// Get-only, so reading appends into this list instead of replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="ScheduledNotifications", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ScheduledNotification> ScheduledNotifications { get; } = new global::System.Collections.Generic.List<ScheduledNotification>();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
