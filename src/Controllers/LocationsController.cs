/*
 * Serves the locations API by calling one LocationRepositry method per action and turning its
 * result into a status. A null lookup gives 404, while a false post, update or delete gives 400,
 * so an unknown id answers 400 to PUT and DELETE. The repository is made with the controller and
 * disposed with it.
 */
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using CyneLia.Models;

namespace CyneLia.Controllers
{
    /// <summary>
    /// Hands each request for locations on to its own repository, one per controller and so one
    /// per request.
    /// </summary>
    public class LocationsController : ApiController
    {
        private ILocationRepositry repositry = new LocationRepositry();

        // GET api/locations
        public List<Location> Get()
        {
            // Null, not an empty list, comes back when there are no rows or the query throws.
            return repositry.GetAllLocations();
        }

        // GET api/locations/5
        public IHttpActionResult Get(int id)
        {
            Location location = repositry.GetLocation(id);
            if (location == null)
            {
                return NotFound();
            }
            return Ok(location);
        }

        // POST api/locations
        public IHttpActionResult Post(Location location)
        {
            if (!repositry.PostLocation(location))
            {
                return BadRequest();
            }
            // SaveChanges has filled in LocationID, so the Location header holds a URL such as
            // api/locations/7.
            return CreatedAtRoute("DefaultApi", new { id = location.LocationID }, location);
        }

        // PUT api/locations/5
        public IHttpActionResult Put(int id, Location location)
        {
            return StatusCode(repositry.PutLocation(id, location) ? HttpStatusCode.NoContent : HttpStatusCode.BadRequest);
        }

        // DELETE api/locations/5
        public IHttpActionResult Delete(int id)
        {
            return StatusCode(repositry.DeleteLocation(id) ? HttpStatusCode.NoContent : HttpStatusCode.BadRequest);
        }

        protected override void Dispose(bool disposing)
        {
            ((System.IDisposable)repositry).Dispose();
            base.Dispose(disposing);
        }
    }
}
