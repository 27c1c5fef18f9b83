/*
 * Caches Unity textures by name and hands out reference-counted proxies for them. LoadTexture
 * returns a cached texture at once, or loads it through the "common" group's file entry and stores
 * it before the callback runs. Each new proxy raises the count for its name, and UnLoad lowers it.
 * At zero, UnLoad removes the map entry and destroys the texture. All of this state lives in the
 * lazily created singleton.
 */
using System.Collections.Generic;
using UnityEngine;

public class TexturePro
{
    public class Texture2DProxy : ITexure2DProxy
    {
        public Texture2DProxy( string name,Texture2D tex )
        {
            this.name = name;
            this.tex = tex;
            // Proxies with the same name share one count, so the texture is freed only when the
            // last of them unloads. For example, two loads make the count 2, and the first UnLoad
            // leaves 1.
            Instance.refCount[name] = Instance.refCount.GetValueOrDefault( name ) + 1;
        }
        public void UnLoad()
        {
            // Because tex is set to null afterwards, a second UnLoad on the same proxy skips the
            // decrement.
            if ( tex != null && --Instance.refCount[name] == 0 )
            {
                Instance.textureMap.Remove( name );
                Object.Destroy( tex );
            }
            tex = null;
        }
        public string name { get; private set; }
        public Texture2D tex { get; private set; }
    }
    public interface ITexure2DProxy
    {
        void UnLoad();
        string name { get; }
        Texture2D tex { get; }
    }
    private static TexturePro g_this = null;
    public static TexturePro Instance
    {
        get
        {
            if ( g_this == null )
            {
                g_this = new TexturePro();
            }
            return g_this;
        }
    }
    private Dictionary<string, Texture2D> textureMap = new Dictionary<string, Texture2D>();
    private Dictionary<string, int> refCount = new Dictionary<string, int>();
    private Texture2D GetTexture( string name )
    {
        if ( textureMap.ContainsKey( name ) )
        {
            return textureMap[name];
        }
        return null;
    }

    private void AddTexture2D( string name, Texture2D tex )
    {
        if( !textureMap.ContainsKey( name ) ) {
            textureMap[name] = tex;
            tex.name = name;
        }
    }

    public void LoadTexture( string name, System.Action<ITexure2DProxy> onFinish )
    {
        Texture2D tex = GetTexture( name );
        if( tex != null ) {
            onFinish( new Texture2DProxy( name, tex ) );
            return;
        }

        // Only the "common" group is searched for the file entry.
        LocalVersion.ResInfo info = ResmgrNative.Instance.verLocal.groups[ "common" ].listfiles[ name ];
        info.BeginLoadTexture2D( (Texture2D tex2, string tag) =>
         {
             // Only the first texture stored under a name is kept, so later loads of that name are
             // served from the map while a proxy holds it.
             this.AddTexture2D( name, tex2 );
             onFinish( new Texture2DProxy( name, tex2 ) );
         } );
    }
}
