/*
 * Declares ComponentEntity, an AgentEntity subclass that adds no members.
 */
namespace SoaScapeLib
{
    public class ComponentEntity : AgentEntity
    {
    }
}
