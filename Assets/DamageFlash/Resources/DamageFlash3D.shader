Shader "Damage Flash/Damage Flash 3D"
{
    Properties
    {
        _MainTex ("Texture", 2D) = "white" {}
        _Color ("Flash Color", Color) = (1,1,1,1)
        _Highlight ("Highlight", Color) = (0,0,0,0)
        _ContrastPoint ("Contrast Point", Range(0,1)) = 0.5
        _Contrast ("Contrast", Float) = 1
        _FlashesPerSecond ("Flashes Per Second", Float) = 0
        _StartTime ("Start Time", Float) = 0
    }
    SubShader
    {
        Tags { "RenderType"="Opaque" }
        Pass
        {
            CGPROGRAM
            #pragma vertex vert
            #pragma fragment frag
            #include "DamageFlash.cginc"
            ENDCG
        }
    }
}
