/*
 * Empty class whose constructor does nothing and which holds no state.
 */
using System.Security.Cryptography;

namespace Remember.WPF
{
    public class Update
    {
        public Update()
        { 
        }
    }
}
