/*
 * Marks a field or property for JsonSerializator; an empty FieldName keeps the member's own name.
 */
using System;

namespace BRITEVEX.Core.Serialization
{
    public class SerializeField : Attribute
    {
        public SerializeField(string fieldName = "")
        {
            FieldName = fieldName;
        }

        public string FieldName { get; private set; }
    }
}
