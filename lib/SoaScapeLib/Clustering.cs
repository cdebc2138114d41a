namespace SoaScapeLib
{
    public static class Clustering
    {
        /// <summary>
        /// Groups the applications into clusters of connected applications (ConnectedApps, either
        /// direction). Only the given applications are grouped and the excluded ones never join or
        /// link a cluster. The clusters come largest first, their members sorted by name.
        /// </summary>
        public static List<AppCluster> AnalyzeApps(List<ApplEntity> apps, List<ApplEntity> excluded)
        {
            List<ApplEntity> members = apps.FindAll(a => !excluded.Contains(a));
            Dictionary<ApplEntity, List<ApplEntity>> neighbours = members.ToDictionary(a => a, a => new List<ApplEntity>());
            foreach (ApplEntity appl in members)
            {
                foreach (ApplEntity other in appl.ConnectedApps())
                {
                    if (other == appl || !neighbours.ContainsKey(other)) continue;
                    neighbours[appl].Add(other);
                    neighbours[other].Add(appl);
                }
            }

            List<AppCluster> clusters = new List<AppCluster>();
            HashSet<ApplEntity> visited = new HashSet<ApplEntity>();
            foreach (ApplEntity appl in members)
            {
                if (!visited.Add(appl)) continue;
                List<ApplEntity> cluster = new List<ApplEntity>();
                Stack<ApplEntity> toVisit = new Stack<ApplEntity>();
                toVisit.Push(appl);
                while (toVisit.Count > 0)
                {
                    ApplEntity current = toVisit.Pop();
                    cluster.Add(current);
                    foreach (ApplEntity next in neighbours[current])
                    {
                        if (visited.Add(next)) toVisit.Push(next);
                    }
                }
                cluster.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
                clusters.Add(new AppCluster { Cluster = cluster });
            }
            return clusters.OrderByDescending(c => c.Cluster.Count).ToList();
        }
    }
}
