/*
 * Declares the list, lookup-by-id, update, delete and add operations for Location records; the
 * last three report success as a bool.
 */
using System.Collections.Generic;
using System.Web;
using System.Net.Http;

namespace CyneLia.Models
{
    public interface ILocationRepositry
    {
        List<Location> GetAllLocations();
        Location GetLocation(int id);
        bool PutLocation(int id, Location location);
        bool DeleteLocation(int id);
        bool PostLocation(Location location);
    }
}
