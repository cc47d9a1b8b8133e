// Stand-in for the Unity engine's UI components (UnityEngine.UI, UnityEngine.EventSystems): a plain host
// replacement that keeps their values, with no layout or drawing.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Text : EventSystems.UIBehaviour
    {
        [SerializeField] private string m_Text = string.Empty;

        public string text { get { return m_Text; } set { m_Text = value; } }
    }

    public class GridLayoutGroup : EventSystems.UIBehaviour
    {
        [SerializeField] private int m_ConstraintCount = 2;
        [SerializeField] private Vector2 m_CellSize = new Vector2(100, 100);

        public int constraintCount { get { return m_ConstraintCount; } }
        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
    }
}
