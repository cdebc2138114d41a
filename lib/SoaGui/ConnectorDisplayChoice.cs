namespace SoaGui
{
    /// <summary>
    /// What the interconnections tree shows: all interconnections, only those through APIs, or
    /// only the others. The combo of the tree lists them in that order (index 0, 1, 2).
    /// </summary>
    public class ConnectorDisplayChoice
    {
        public static ConnectorDisplayChoice LastUsed { get; set; } = new ConnectorDisplayChoice();

        public ConnectorDisplayChoice()
        {
            ShowingAllInterconnections = true;
        }

        public bool ShowingAllInterconnections { get; set; }
        public bool ShowingApiInterconnections { get; set; }

        public int GetChoiceIndex()
        {
            if (ShowingAllInterconnections) return 0;
            if (ShowingApiInterconnections) return 1;
            return 2;
        }

        public void SetChoiceFromIndex(int index)
        {
            ShowingAllInterconnections = (index == 0);
            ShowingApiInterconnections = (index == 1);
        }

        public string VerboseChoice()
        {
            if (ShowingAllInterconnections) return "Showing all interconnections";
            if (ShowingApiInterconnections) return "Showing API interconnections only";
            return "Showing non-API interconnections only";
        }
    }
}
