namespace core
{
    public partial class MapUnit
    {
        private delegate void GridVisitor(ref Grid grid);

        /// <summary>
        /// Visits every slot of _grids by reference, so the visitor can clear the slot.
        /// </summary>
        private void _ForeachGrids(GridVisitor visit)
        {
            for (int i = 0; i < _grids.GetLength(0); ++i)
                for (int j = 0; j < _grids.GetLength(1); ++j)
                    visit(ref _grids[i, j]);
        }
    }
}
