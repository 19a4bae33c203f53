/*
 * Checks phone profiles against the service: a profile needs an existing user, may point at a
 * location, and keeps its user from being deleted. Each test makes its own user and location
 * through the other APIs first.
 */
using System.Net;
using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace CyneLia.Tests
{
    public class PhoneProfilesTests
    {
        /// <summary>
        /// location is pasted in as raw JSON, so pass a number as text or "null". name is not
        /// escaped, so it must not hold quotes or backslashes. For example, Profile("Home", 7, 5,
        /// "null") ends with "ProfileUserID":5,"LocationID":null.
        /// </summary>
        private static string Profile(string name, int volume, int user, string location)
        {
            return $"{{\"ProfileName\":\"{name}\",\"PhoneProfileType\":\"Ring\",\"VolumeLevel\":{volume},\"AddedDate\":\"2026-12-05T09:00:00\",\"ProfileUserID\":{user},\"LocationID\":{location}}}";
        }

        [Fact]
        public void ProfilesAreAddedForAUserAtALocationUpdatedAndDeleted()
        {
            int user = Api.Post("api/users", "UserID", UsersTests.User.Replace("{0}", "dan"));
            int place = Api.Post("api/locations", "LocationID", "{\"Latitude\":1.5,\"Longitude\":2.5}");
            int office = Api.Post("api/phoneprofiles", "PhoneProfileID", Profile("Office", 0, user, place.ToString()));
            int home = Api.Post("api/phoneprofiles", "PhoneProfileID", Profile("Home", 7, user, "null"));
            Assert.Contains(home, Api.Ids(Api.Get("api/phoneprofiles"), "PhoneProfileID"));
            Assert.Equal(1.5, Api.Get("api/phoneprofiles/" + office).GetProperty("Location").GetProperty("Latitude").GetDouble());
            // The user's profiles must come back in the order they were added, office then home.
            Assert.Equal(new[] { office, home }, Api.Ids(Api.Get("api/users/" + user).GetProperty("PhoneProfiles"), "PhoneProfileID"));

            Api.Expect(HttpStatusCode.NoContent, HttpMethod.Put, "api/phoneprofiles/" + home, Profile("Garden", 3, user, "null"));
            JsonElement garden = Api.Get("api/phoneprofiles/" + home);
            Assert.Equal("Garden", garden.GetProperty("ProfileName").GetString());
            Assert.Equal(3, garden.GetProperty("VolumeLevel").GetInt32());

            Api.Expect(HttpStatusCode.NoContent, HttpMethod.Delete, "api/phoneprofiles/" + office);
            Api.Expect(HttpStatusCode.NotFound, HttpMethod.Get, "api/phoneprofiles/" + office);
        }

        [Fact]
        public void DatabaseRefusesAProfileOfNoUserAndDeletingAUserWithProfiles()
        {
            // ProfileUserID 0 must match no user, so the required user key makes this post fail
            // with 400.
            Api.Expect(HttpStatusCode.BadRequest, HttpMethod.Post, "api/phoneprofiles", Profile("Orphan", 1, 0, "null"));

            int user = Api.Post("api/users", "UserID", UsersTests.User.Replace("{0}", "eve"));
            Api.Post("api/phoneprofiles", "PhoneProfileID", Profile("Kept", 1, user, "null"));
            Api.Expect(HttpStatusCode.BadRequest, HttpMethod.Delete, "api/users/" + user);
            // Get asserts 200, which shows the user is still there after the refused delete.
            Api.Get("api/users/" + user);
        }
    }
}
