using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace CyneLia.Models
{
    /// <summary>
    /// Reads, updates, adds and deletes locations, with its own MyDatabaseEntities context.
    /// </summary>
    public class LocationRepositry : ILocationRepositry, IDisposable
    {
        //Entity framework is used to access and manage data 
        private MyDatabaseEntities entity = new MyDatabaseEntities();

        //Releases the context
        public void Dispose()
        {
            entity.Dispose();
        }

        /// <summary>
        /// Gets all locations in database
        /// </summary>
        /// <returns>A list of the locations, null if there are none</returns>
        public List<Location> GetAllLocations()
        {
            try
            {
                List<Location> locations = entity.Locations.ToList();
                return locations.Count == 0 ? null : locations;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the location with a given id
        /// </summary>
        /// <param name="id">Id of location to be returned</param>
        /// <returns>Location object with the given id</returns>
        public Location GetLocation(int id)
        {
            try
            {
                return entity.Locations.First(x => x.LocationID == id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Updates the location with the given id
        /// </summary>
        /// <param name="id">Id of location to update</param>
        /// <param name="location">Location whose values replace the old ones</param>
        /// <returns>True if update was sucessful otherwise false</returns>
        public bool PutLocation(int id, Location location)
        {
            try
            {
                Location original = entity.Locations.First(x => x.LocationID == id);
                original.Latitude = location.Latitude;
                original.Longitude = location.Longitude;
                entity.Entry(original).State = EntityState.Modified;
                entity.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the location with the given id
        /// </summary>
        /// <param name="id">Id of the location to be deleted</param>
        /// <returns>True if the location is deleted otherwise false</returns>
        public bool DeleteLocation(int id)
        {
            try
            {
                entity.Locations.Remove(entity.Locations.First(x => x.LocationID == id));
                entity.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the given location to database
        /// </summary>
        /// <param name="location">Location to be added</param>
        /// <returns>True if the location is added otherwise false</returns>
        public bool PostLocation(Location location)
        {
            try
            {
                entity.Locations.Add(location);
                entity.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
