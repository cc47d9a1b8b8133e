/*
 * Sizes a GridLayoutGroup's cells into squares that fill the RectTransform's width, computed once
 * in Start, which also runs in the editor.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI.Sources
{    
    [RequireComponent(typeof(GridLayoutGroup)),ExecuteInEditMode]
    public class GridLayoutScaler : MonoBehaviour
    {
        [SerializeField] private float _offset;

        private GridLayoutGroup _grid;
        private RectTransform _rect;
        private int _cols;

        private void Start()
        {
            _grid = GetComponent<GridLayoutGroup>();
            _rect = GetComponent<RectTransform>();

            _cols = _grid.constraintCount;

            ProcessScaling();
        }

        private void ProcessScaling()
        {
            if(_rect == null || _grid == null) return;

            // Both axes use the width, so cells stay square; for example, width 600, 3 columns and
            // offset 10 give 190 by 190.
            _grid.cellSize = new Vector2(_rect.rect.width / _cols  - _offset, 
                                         _rect.rect.width / _cols  - _offset);
        }
    }
}
