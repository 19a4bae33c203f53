/*
 * Takes locations through add, list, read, update and delete against the service, with each step
 * depending on the rows made before it.
 */
using System.Net;
using System.Net.Http;
using Xunit;

namespace CyneLia.Tests
{
    public class LocationsTests
    {
        [Fact]
        public void LocationsAreAddedListedReadMovedAndDeleted()
        {
            int home = Api.Post("api/locations", "LocationID", "{\"Latitude\":53.35,\"Longitude\":-6.26}");
            int work = Api.Post("api/locations", "LocationID", "{\"Latitude\":51.9,\"Longitude\":-8.47}");
            // Only membership is checked, because other tests also add locations to the same
            // database.
            Assert.Contains(work, Api.Ids(Api.Get("api/locations"), "LocationID"));

            Api.Expect(HttpStatusCode.NoContent, HttpMethod.Put, "api/locations/" + home, "{\"Latitude\":48.85,\"Longitude\":2.35}");
            Assert.Equal(2.35, Api.Get("api/locations/" + home).GetProperty("Longitude").GetDouble());

            Api.Expect(HttpStatusCode.NoContent, HttpMethod.Delete, "api/locations/" + work);
            Api.Expect(HttpStatusCode.NotFound, HttpMethod.Get, "api/locations/" + work);
        }
    }
}
