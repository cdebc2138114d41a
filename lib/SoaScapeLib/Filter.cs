namespace SoaScapeLib
{
    /// <summary>
    /// A hosting environment filter: with Inclusion only the selected environments pass, without
    /// it every environment except the selected ones.
    /// </summary>
    public class Filter
    {
        public bool Inclusion { get; set; }
        public List<HostingEntity> Selection { get; set; }

        public override string ToString()
        {
            return (Inclusion ? "Including: " : "Excluding: ") + string.Join(", ", Selection.ConvertAll(h => h.Name));
        }
    }
}
