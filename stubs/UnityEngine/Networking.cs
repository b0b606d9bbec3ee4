// Stands in for Unity's networking (UNet) and UI: one process plays host, so a [Command] runs where it is called.
using System;

namespace UnityEngine.Networking
{
    public class NetworkBehaviour : MonoBehaviour
    {
        public bool isLocalPlayer;
        public bool isServer = true;
    }

    public class CommandAttribute : Attribute
    {
    }

    public class ClientRpcAttribute : Attribute
    {
    }

    public class SyncVarAttribute : Attribute
    {
    }

    public static class NetworkServer
    {
        // The host's scene holds the object already, and no client is there.
        public static void Spawn(GameObject obj)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
