#include "UnityCG.cginc"

sampler2D _MainTex;
float4 _MainTex_ST;
fixed4 _Color;
fixed4 _Highlight;
float _ContrastPoint;
float _Contrast;
float _FlashesPerSecond;
float _StartTime;

struct v2f
{
    float4 pos : SV_POSITION;
    float2 uv : TEXCOORD0;
    fixed4 color : COLOR;
};

v2f vert(appdata_full v)
{
    v2f o;
    o.pos = UnityObjectToClipPos(v.vertex);
    o.uv = TRANSFORM_TEX(v.texcoord, _MainTex);
    o.color = v.color;
    return o;
}

fixed4 frag(v2f i) : SV_Target
{
    fixed4 col = tex2D(_MainTex, i.uv);
#ifdef DAMAGE_FLASH_VERTEX_COLOR
    col *= i.color;
#endif
    col.rgb = (col.rgb - _ContrastPoint) * _Contrast + _ContrastPoint;
    if (_FlashesPerSecond == 0 || frac((_Time.y - _StartTime) * _FlashesPerSecond) < 0.5)
        col.rgb = _Color.rgb + _Highlight.rgb;
    return col;
}
