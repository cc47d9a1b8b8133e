namespace DraviBex.FencingSerialization
{
    public static class FencingSerializer
    {
        /// <summary>
        /// A deep copy through the protobuf contract, so only members with a ProtoMember are copied.
        /// </summary>
        public static T Clone<T>(T value)
        {
            return ProtoBuf.Serializer.DeepClone(value);
        }
    }
}
