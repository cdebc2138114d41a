/*
 * Roles 1 to 5 have the same numbers in both enums. Lowercase undefined and Dataconsumer are
 * aliases for Undefined and Consumer.
 */
namespace SDEF
{
    public enum ApplRole
    {
		Undefined = 0,
		Producer = 1,
        Consumer = 2,
		Publisher = 3,
		Subscriber= 4,
		Connected = 5,
		Source = 6,
		Sink = 7,
		SourceAndSink = 8,
		undefined = Undefined,
		Dataconsumer = Consumer
	}
	public enum SUBNODE_TYPE
	{
		Undefined = 0,
		Producer = 1,
		Consumer = 2,
		Publisher = 3,
		Subscriber = 4,
		Connected = 5,
		Service = 1000
	}
}
