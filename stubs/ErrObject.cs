// Stand-in for VBA's error object, which no registry serves.
// The library only passes it to Monitoring, so it has no members.
namespace VBA
{
    public interface ErrObject
    {
    }
}
