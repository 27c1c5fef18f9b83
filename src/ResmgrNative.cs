/*
 * Indexes vercache's files under the persistent data path by subfolder, then by file name without
 * extension, when the lazy singleton is first used. Each entry reads its file into a texture and
 * passes it with its path to a callback before returning.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class ResmgrNative
{
    private static ResmgrNative g_this = null;
    public static ResmgrNative Instance { get { return g_this ?? ( g_this = new ResmgrNative() ); } }
    public LocalVersion verLocal = new LocalVersion( Application.persistentDataPath + "/vercache" );
}

// A group a folder of vercache/, a ResInfo a file there, named less its extension.
public class LocalVersion
{
    public class ResInfo
    {
        public string path;
        public void BeginLoadTexture2D( System.Action<Texture2D, string> onLoad )
        {
            Texture2D tex = new Texture2D( 2, 2 );
            tex.LoadImage( File.ReadAllBytes( path ) );
            onLoad( tex, path );
        }
    }
    public class Group
    {
        public Dictionary<string, ResInfo> listfiles;
    }
    public Dictionary<string, Group> groups;
    public LocalVersion( string path )
    {
        // Only direct subfolders and their direct files are indexed; two files differing only in
        // extension give the same key, and ToDictionary then throws.
        groups = Directory.GetDirectories( path ).ToDictionary( dir => Path.GetFileName( dir ), dir => new Group {
            listfiles = Directory.GetFiles( dir ).ToDictionary( file => Path.GetFileNameWithoutExtension( file ), file => new ResInfo { path = file } ) } );
    }
}
