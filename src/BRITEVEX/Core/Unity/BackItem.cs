/*
 * A debug menu entry, labelled "Back" by default, whose action calls PopMenu on m_parent.
 */
namespace BRITEVEX.Core.Unity {
  public class BackItem : DebugMenuItem {
    public
    BackItem(IDebugMenu root)
      : base(root, "Back") {
    }

    public
    BackItem(IDebugMenu root, string name)
      : base(root, name) {
    }

    protected override
    void OnAction() {
      m_parent.PopMenu();
    }
  }
}
