Shader "Damage Flash/Damage Flash 2D"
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
        Tags { "RenderType"="Transparent" "Queue"="Transparent" }
        Blend SrcAlpha OneMinusSrcAlpha
        ZWrite Off
        Pass
        {
            CGPROGRAM
            #pragma vertex vert
            #pragma fragment frag
            #define DAMAGE_FLASH_VERTEX_COLOR
            #include "DamageFlash.cginc"
            ENDCG
        }
    }
}
