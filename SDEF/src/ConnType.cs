/*
 * Connection kinds. Message_Queue and Pub_Sub are aliases with the same values as Queue and Topic.
 */
namespace SDEF
{
    public enum ConnType {
        Undefined = 0,
        Queue = 100,
        Topic = 101,
        File = 102,
        DB = 103,
        Other = 104,
        API = 200,
        Message_Queue = Queue,
        Pub_Sub = Topic
    }
}
