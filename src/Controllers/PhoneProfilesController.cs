/*
 * Serves the phone profiles API by calling one PhoneProfilesRepositry method per action and
 * turning its result into a status: a null lookup gives 404, and a false post, update or delete
 * gives 400. The repository is made with the controller and disposed with it.
 */
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using CyneLia.Models;

namespace CyneLia.Controllers
{
    /// <summary>
    /// Hands each request for phone profiles on to its own repository, one per controller and so one
    /// per request.
    /// </summary>
    public class PhoneProfilesController : ApiController
    {
        private IPhoneProfilesRepositry repositry = new PhoneProfilesRepositry();

        // GET api/phoneprofiles
        public List<PhoneProfile> Get()
        {
            return repositry.GetAllPhoneProfiles();
        }

        // GET api/phoneprofiles/5
        public IHttpActionResult Get(int id)
        {
            PhoneProfile profile = repositry.GetPhoneProfile(id);
            if (profile == null)
            {
                return NotFound();
            }
            return Ok(profile);
        }

        // POST api/phoneprofiles
        public IHttpActionResult Post(PhoneProfile profile)
        {
            if (!repositry.PostPhoneProfile(profile))
            {
                return BadRequest();
            }
            // The Location header is the DefaultApi route with the new key, such as
            // api/phoneprofiles/12, so PhoneProfileID must already be set when PostPhoneProfile
            // returns true.
            return CreatedAtRoute("DefaultApi", new { id = profile.PhoneProfileID }, profile);
        }

        // PUT api/phoneprofiles/5
        public IHttpActionResult Put(int id, PhoneProfile profile)
        {
            return StatusCode(repositry.PutPhoneProfile(id, profile) ? HttpStatusCode.NoContent : HttpStatusCode.BadRequest);
        }

        // DELETE api/phoneprofiles/5
        public IHttpActionResult Delete(int id)
        {
            return StatusCode(repositry.DeletePhoneProfile(id) ? HttpStatusCode.NoContent : HttpStatusCode.BadRequest);
        }

        protected override void Dispose(bool disposing)
        {
            ((System.IDisposable)repositry).Dispose();
            base.Dispose(disposing);
        }
    }
}
