/*
 * A phone profile row that belongs to one user through the required ProfileUserID key. LocationID
 * may be null, and Location is the location row it points to.
 */
using System;

namespace CyneLia.Models
{

    public class PhoneProfile
    {
          public int PhoneProfileID { get; set; }
          public string ProfileName { get; set; }
          public string PhoneProfileType { get; set; }
          public int VolumeLevel { get; set; }
          public System.DateTime AddedDate { get; set; }
          public int ProfileUserID { get; set; }
          public Nullable<int> LocationID { get; set; }

          public virtual Location Location { get; set; }
    }
}
