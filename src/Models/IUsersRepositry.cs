/*
 * Declares user data operations; UsersRepositry's GetAllUsers also returns null when the table is
 * empty.
 */
using System.Collections.Generic;
using System.Web;
using System.Net.Http;

namespace CyneLia.Models
{
    public interface IUsersRepositry 
    {
        List<User> GetAllUsers();
        User GetUser(int id);
        bool PutUser(int id, User user);
        bool DeleteUser(int id);
        bool PostUser(User user);
    }
}
