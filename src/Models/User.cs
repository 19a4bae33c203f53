/*
 * Holds one user's account details and the phone profiles linked to that user.
 */
using System;
using System.Collections.Generic;

namespace CyneLia.Models
{
     
    public class User
    {
         public User()
        {
            // A new User starts with an empty, non-null collection, so profiles can be added
            // without a null check.
            this.PhoneProfiles = new HashSet<PhoneProfile>();
        }

          public int UserID { get; set; }
          public string Email { get; set; }
          public string Username { get; set; }
          public System.DateTime RegisteredDate { get; set; }
          public string IMEI { get; set; }

          public virtual ICollection<PhoneProfile> PhoneProfiles { get; set; }
    }
}
