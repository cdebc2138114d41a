namespace SoaScapeLib
{
    /// <summary>
    /// One field of an entity as shown in a grid: Key is the property name the grid passes back to
    /// SoaEntity.ChangeProperty (column name in list grids, tag of the first cell in a property
    /// grid), Header the caption, Value the current value and Editable whether the user may edit it.
    /// </summary>
    public class GridEntry
    {
        public GridEntry(string key, string header, object value, bool editable = false)
        {
            Key = key;
            Header = header;
            Value = value;
            Editable = editable;
        }

        public string Key { get; }
        public string Header { get; }
        public object Value { get; }
        public bool Editable { get; }
    }
}
