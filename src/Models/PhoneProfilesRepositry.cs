using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data;
using System.Data.Entity;
using System.Web;
using System.Net.Http;


namespace CyneLia.Models
{
    /// <summary>
    /// Each instance holds its own MyDatabaseEntities context for its whole lifetime, so entities
    /// loaded by one call stay tracked for later calls on the same instance.
    /// </summary>
    public class PhoneProfilesRepositry : IPhoneProfilesRepositry, IDisposable
    {
        //Entity framework is used to access and manage data 
        private MyDatabaseEntities entity = new MyDatabaseEntities();

        //Releases the context
        public void Dispose()
        {
            entity.Dispose();
        }

        /// <summary>
        /// Gets all the phone profiles in database
        /// </summary>
        /// <returns>A list of phone profiles in the form of Json or xml object</returns>
        public List<PhoneProfile> GetAllPhoneProfiles()
        {
            // Any failure, such as a database or connection error, is turned into a null return,
            // so callers cannot tell an error from a missing result.
            try
            {
                //returns all phone profiles
                return entity.PhoneProfiles.ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a phone profile from database with given id
        /// </summary>
        /// <param name="id">ID of phone profile to be retrived</param>
        /// <returns>A phone profile object in the form of Json or xml</returns>
        public PhoneProfile GetPhoneProfile(int id)
        {
            // First throws when no profile has this id; the catch turns that into null, the same
            // result as a database error.
            try
            {
                //Returns first occurring profile that matches the id
                return entity.PhoneProfiles.First(x => x.PhoneProfileID == id);
            }
            catch (Exception)
            {
                return null;
            }

        }


        /// <summary>
        /// Update a phone profile object with a given id in database
        /// </summary>
        /// <param name="id">ID of phone profile to be updated </param>
        /// <param name="profile">New phone profile to replace the old phone profile</param>
        /// <returns>returns true is sucess returns false if falaiure</returns>
        public bool PutPhoneProfile(int id, PhoneProfile profile)
        {
            try
            {
                //Get orginal phone profile
                PhoneProfile original = entity.PhoneProfiles.First(X => X.PhoneProfileID == id);

                //Changes to new object
                original.Location = profile.Location;
                // Every field is copied, including the ones the caller left unset, so a partial
                // profile overwrites stored values with nulls or defaults.
                original.LocationID = profile.LocationID;
                original.PhoneProfileType = profile.PhoneProfileType;
                original.ProfileName = profile.ProfileName;
                original.AddedDate = profile.AddedDate;
                original.ProfileUserID = profile.ProfileUserID;
                original.VolumeLevel = profile.VolumeLevel;
                // The entity is already tracked after First, so this marks every column as changed
                // and the update writes all of them.
                entity.Entry(original).State = EntityState.Modified;

                //Saves change to database
                entity.SaveChanges();

                return true;
            }
            catch (Exception)
            {
                // Covers both an unknown id (First throws) and a failed save; callers see only
                // false.
                return false;
            }
        }

        /// <summary>
        /// Deletes a phone profile with given id from database
        /// </summary>
        /// <param name="id">ID of phone profile to be deleted</param>
        /// <returns>returns true is sucess returns false if falaiure</returns>
        public bool DeletePhoneProfile(int id)
        {
            // An unknown id makes First throw before Remove runs, so nothing is deleted and false
            // is returned.
            try
            {
                //Removes the first profile with matches id
                entity.PhoneProfiles.Remove(entity.PhoneProfiles.First(x => x.PhoneProfileID == id));
                //Saves changes to database
                entity.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the given phone profile to the database
        /// </summary>
        /// <param name="profile">Phone profile to be added </param>
        /// <returns>returns true is sucess returns false if falaiure</returns>
        public bool PostPhoneProfile(PhoneProfile profile)
        {
            // A failed SaveChanges leaves the profile tracked as Added in this context, so a later
            // save on the same instance tries to insert it again.
            try
            {
                //Adds phone profile to database
                entity.PhoneProfiles.Add(profile);
                //Saves changes to database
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
