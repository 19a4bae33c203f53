/*
 * Declares the data operations for phone profiles; PhoneProfilesRepositry returns null from either
 * getter and false from the other methods when any exception occurs.
 */
using System.Collections.Generic;
using System.Web;
using System.Net.Http;

namespace CyneLia.Models
{
    public interface IPhoneProfilesRepositry
    {
        List<PhoneProfile> GetAllPhoneProfiles();
        PhoneProfile GetPhoneProfile(int id);
        /// <summary>
        /// The implementation copies the given profile's fields onto the stored record matching id.
        /// </summary>
        bool PutPhoneProfile(int id, PhoneProfile profile);
        bool DeletePhoneProfile(int id);
        bool PostPhoneProfile(PhoneProfile profile);
    }
}
