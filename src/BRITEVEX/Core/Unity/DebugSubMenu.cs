/*
 * A debug menu entry that keeps its child items in insertion order. Activating it pushes it onto
 * m_parent, and DrawElements draws each child at the given height. The convenience Add overloads
 * wrap a name, an action or a label getter in the matching item type.
 */
using System;
using System.Collections.Generic;

namespace BRITEVEX.Core.Unity {
  public class DebugSubMenu : DebugMenuItem {
    private SMList<DebugMenuItem> m_elements = new SMList<DebugMenuItem>();





    public
    DebugSubMenu(IDebugMenu root)
      : base(root, string.Empty) {
    }

    public
    DebugSubMenu(IDebugMenu root, string name)
      : base(root, name) {
    }





    public
    void Add(DebugMenuItem item) {
      m_elements.Add(item);

      DebugSubMenu subMenu = (item as DebugSubMenu);

      if (subMenu != null) {
        // A nested submenu gets a BackItem appended at this point, so it lands after the items
        // already in it and before any added later.
        subMenu.Add(new BackItem(m_parent));
      }
    }

    public
    void Remove(DebugMenuItem item) {
      if (m_elements.Contains(item)) {
        m_elements.Remove(item);
      }
    }

    public
    void Add(string name, Action action) {
      Add(new ButtonItem(m_parent, name, action));
    }

    public
    void Add(LabelItem.DataGetter dataGetter) {
      Add(new LabelItem(m_parent, dataGetter));
    }

    public
    void Add(Func<string> name, Action action) {
      Add(new DynamicButtonItem(m_parent, name, action));
    }





    public
    virtual
    void DrawElements(float height) {
      foreach (DebugMenuItem item in m_elements) {
        item.Draw(height);
      }
    }





    protected override
    void OnAction() {
      m_parent.PushMenu(this);
    }
  }
}
