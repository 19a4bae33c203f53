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
    /// All methods in class are used to read, update, write, delete, and use linq queries
    /// for the User objects and nessary fields. 
    /// 
    /// </summary>
    public class UsersRepositry : IUsersRepositry, IDisposable
    {
        //Entity framework is used to access and manage data 
        private MyDatabaseEntities entity = new MyDatabaseEntities();

        //Releases the context
        public void Dispose()
        {
            entity.Dispose();
        }

        /// <summary>
        /// Gets all users in database
        /// </summary>
        /// <returns>A list of the users</returns>
        public List<User> GetAllUsers()
        {
            // An empty table returns null rather than an empty list, so a null here means either
            // no users or a database error.
            try
            {
                // This costs a separate COUNT query before the list is loaded.
                if(entity.Users.Count() == 0)
                {
                    return null;
                }
                //Returns all users
                return entity.Users.ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Returns the user with a given id
        /// </summary>
        /// <param name="id">Id of users to be returned</param>
        /// <returns>User object with the given id</returns>
        public User GetUser(int id)
        {
            // First throws when no user has this id; the catch turns that into null.
            try
            {
                //Return the first user with the matching id 
                return entity.Users.First(x => x.UserID == id);
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Updates a user object with the given id
        /// </summary>
        /// <param name="id">Id of used to update</param>
        /// <param name="user">User new values that will replace old ones</param>
        /// <returns>True if update was sucessful otherwise false if failure</returns>
        public bool PutUser(int id, User user)
        {
            try
            {
                //Get the user from database
                User original = entity.Users.First(x=>x.UserID == id);
                // PhoneProfiles and UserID are not copied, so an update never changes the user's
                // key or profiles.
                original.Username = user.Username; //Change username
                original.Email  = user.Email; //Change email
                // RegisteredDate is taken from the caller; a missing value arrives as
                // DateTime.MinValue and overwrites the stored date.
                original.RegisteredDate = user.RegisteredDate; //Change user registered date
                original.IMEI = user.IMEI; //Change IMEI

                entity.Entry(original).State = EntityState.Modified; //Marks user as modified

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
        /// Deletes the user from the database with the given id
        /// </summary>
        /// <param name="id">Id of the users to be deleted</param>
        /// <returns>Returns true if user is deleted. False if user was not deleted</returns>
        public bool DeleteUser(int id)
        {
            // Whether a user who still has phone profiles can be removed depends on the database
            // constraints; if SaveChanges fails, false is returned.
            try
            {
                //Gets user to be deleted
                User original = entity.Users.First(x=>x.UserID == id);

                //Deletes user
                entity.Users.Remove(original);
                //Saves changes
                entity.SaveChanges();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a valid user to database
        /// </summary>
        /// <param name="user">User to be added</param>
        /// <returns>A true response or a false response if user wasn't added</returns>
        public bool PostUser(User user)
        {
            // If SaveChanges fails, the user stays tracked as Added in this context and is retried
            // on the next save.
            try
            {
                //Adds user to database
                entity.Users.Add(user);

                //Saves changes to the database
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
