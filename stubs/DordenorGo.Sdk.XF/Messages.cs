// Stand-in for the video backend's message types (Dordenor.Video.Contracts.Messages); those that nothing here reads
// are empty.
using System;
using System.Collections.Generic;

namespace Dordenor.Video.Contracts.Messages
{
    public class CheckContentRightsResponse
    {
        public DateTime? AvailableTo { get; set; }
    }

    public class GetProductsV2Args
    {
        public int Page { get; set; }
        public int Limit { get; set; }
        public List<string> OrProductCodenames { get; set; }
    }

    public class GetProductsV2Response
    {
        public List<ProductV2> Products { get; set; }
    }

    public class ProductV2
    {
        public string Codename { get; set; }
        public int RightsDurationMinutes { get; set; }
        public int DurationMinutes { get; set; }
    }

    public class GetMoviesArgs { }
    public class GetMoviesResult { }
    public class GetMovieArgs { }
    public class GetMovieResult { }
    public class GetAvailableCategoriesArgs { }
    public class GetAvailableCategoriesResult { }
    public class GetAvailablePeopleArgs { }
    public class GetAvailablePeopleResult { }
    public class GetPersonArgs { }
    public class GetPersonResult { }
    public class GetPersonWithMoviesArgs { }
    public class GetPersonWithMoviesResult { }
    public class GetPeopleArgs { }
    public class GetPeopleResult { }
    public class RegistrationRegionResponse { }
    public class GetSettingsArgs { }
    public class GetSettingsResponse { }
}
