// Stand-in for the share plug-in (the phone's share sheet): the request is printed on one line; nothing is sent.
using UnityEngine;

public static class SocialNetworks
{
    public static void ShareURL(string title, string url) { Host.Print("share: " + title + " " + url); }
}
