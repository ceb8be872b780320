/*
 * Lists four registration states; an unset value equals Registered, being zero.
 */
using Business;

namespace Util
{
    public enum RegistrationStatus
    {
        Registered = 0, 
        Not_Registered = 1,
        Expired = 2,
        Invalid_Registration = 3

    }
}
