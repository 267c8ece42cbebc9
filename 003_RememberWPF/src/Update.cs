using System.Security.Cryptography;
using EZMemoLib.Sync;

namespace Remember.WPF
{
    public class Update
    {
        public Update()
        { 
        }
    }
}
