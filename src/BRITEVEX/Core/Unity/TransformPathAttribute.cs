/*
 * Empty PropertyAttribute used only as a marker on serialized fields.
 */
namespace BRITEVEX.Core.Unity {
    using UnityEngine;

    public class TransformPathAttribute : PropertyAttribute { }
}
