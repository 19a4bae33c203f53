/*
 * Checks the users API end to end, including how ids that match no user are answered: 404 for a
 * read, and 400 for an update or delete.
 */
using System.Net;
using System.Net.Http;
using Xunit;

namespace CyneLia.Tests
{
    public class UsersTests
    {
        internal const string User = "{\"Email\":\"{0}@example.org\",\"Username\":\"{0}\",\"RegisteredDate\":\"2026-12-01T10:00:00\",\"IMEI\":\"356938035643809\"}";

        [Fact]
        public void UsersAreAddedListedReadUpdatedAndDeleted()
        {
            int ann = Api.Post("api/users", "UserID", User.Replace("{0}", "ann"));
            int bob = Api.Post("api/users", "UserID", User.Replace("{0}", "bob"));
            int[] users = Api.Ids(Api.Get("api/users"), "UserID");
            Assert.Contains(ann, users);
            Assert.Contains(bob, users);
            Assert.Equal("ann", Api.Get("api/users/" + ann).GetProperty("Username").GetString());

            // The update sends a whole user, but only the changed Email is checked.
            Api.Expect(HttpStatusCode.NoContent, HttpMethod.Put, "api/users/" + ann, User.Replace("{0}", "anna"));
            Assert.Equal("anna@example.org", Api.Get("api/users/" + ann).GetProperty("Email").GetString());

            Api.Expect(HttpStatusCode.NoContent, HttpMethod.Delete, "api/users/" + bob);
            Api.Expect(HttpStatusCode.NotFound, HttpMethod.Get, "api/users/" + bob);
        }

        [Fact]
        public void UnknownUserIsNotFoundAndCannotBeChanged()
        {
            // The test relies on no user having key 0.
            Api.Expect(HttpStatusCode.NotFound, HttpMethod.Get, "api/users/0");
            Api.Expect(HttpStatusCode.BadRequest, HttpMethod.Put, "api/users/0", User.Replace("{0}", "nobody"));
            Api.Expect(HttpStatusCode.BadRequest, HttpMethod.Delete, "api/users/0");
        }
    }
}
