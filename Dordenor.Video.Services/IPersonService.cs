/*
 * Declares person queries, each pairing an args message with a result message; one also returns
 * the person's movies.
 */
using Dordenor.Video.Contracts.Messages;

namespace Dordenor.Video.Services
{
    public interface IPersonService
    {
        GetPersonResult GetPerson(GetPersonArgs args);

        GetPersonWithMoviesResult GetPersonWithMovies(GetPersonWithMoviesArgs args);

        GetPeopleResult GetPeople(GetPeopleArgs args);
    }
}
