// Stand-ins for the Flash Player control, which keeps the movie's variables, and the WDDX library.
using System;
using System.Collections;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Hashtable
    {
        public void SetVariable(String name, String value) {
            this[name] = value;
        }
    }
}

namespace Mueller.Wddx
{
    public class WddxSerializer
    {
    }
}
