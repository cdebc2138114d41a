/*
 * Node kinds. Values 100 to 104 reuse the numbers of ConnType's Queue through Other.
 */
namespace SDEF
{
	public enum NODE_TYPE
	{
		Undefined = 0,
		Application = 1,
		Composite = 2,
		BusinessUnit = 3,
		Organization = 4,
		Aggregate = 5,
		Group = 6,
		Queue = 100,
		Topic = 101,
		File = 102,
		DB = 103,
		Other = 104
	}
}
