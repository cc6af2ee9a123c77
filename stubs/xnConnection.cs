// Stand-in for the database component's connection interface, which no registry serves.
// The library only passes it to _cptTimeSurveyDets.Initialize, so it has no members.
namespace ZenrorioComDatabase
{
    public interface xnConnection
    {
    }
}
