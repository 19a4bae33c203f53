/*
 * Maps the api/users HTTP verbs onto calls to a users repository and turns its answers into
 * responses: a null user gives 404, a false result gives 400, and success gives 200, 201 or 204.
 */
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using CyneLia.Models;

namespace CyneLia.Controllers
{
    /// <summary>
    /// Hands each request for users on to its own repository, one per controller and so one
    /// per request.
    /// </summary>
    public class UsersController : ApiController
    {
        /// <summary>
        /// Created with the controller and released in Dispose, so each controller uses its own
        /// repository.
        /// </summary>
        private IUsersRepositry repositry = new UsersRepositry();

        // GET api/users
        public List<User> Get()
        {
            return repositry.GetAllUsers();
        }

        // GET api/users/5
        public IHttpActionResult Get(int id)
        {
            User user = repositry.GetUser(id);
            if (user == null)
            {
                return NotFound();
            }
            return Ok(user);
        }

        // POST api/users
        public IHttpActionResult Post(User user)
        {
            if (!repositry.PostUser(user))
            {
                return BadRequest();
            }
            // UserID is read after PostUser returns, so the Location header uses whatever id the
            // user holds then.
            return CreatedAtRoute("DefaultApi", new { id = user.UserID }, user);
        }

        // PUT api/users/5
        public IHttpActionResult Put(int id, User user)
        {
            // Any false result from the repository gives 400, so a missing id is not told apart
            // from other failures.
            return StatusCode(repositry.PutUser(id, user) ? HttpStatusCode.NoContent : HttpStatusCode.BadRequest);
        }

        // DELETE api/users/5
        public IHttpActionResult Delete(int id)
        {
            return StatusCode(repositry.DeleteUser(id) ? HttpStatusCode.NoContent : HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Releases the repository before the base controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ((System.IDisposable)repositry).Dispose();
            base.Dispose(disposing);
        }
    }
}
