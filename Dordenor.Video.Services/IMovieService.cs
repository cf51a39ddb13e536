/*
 * Declares the movie queries a service must provide; each takes one args message and returns its
 * own result message type.
 */
using Dordenor.Video.Contracts.Messages;

namespace Dordenor.Video.Services
{
    public interface IMovieService
    {
        GetMoviesResult GetMovies(GetMoviesArgs args);

        GetMovieResult GetMovie(GetMovieArgs args);

        GetAvailableCategoriesResult GetAvailableCategories(GetAvailableCategoriesArgs args);

        GetAvailablePeopleResult GetAvailablePeople(GetAvailablePeopleArgs args);
    }
}
