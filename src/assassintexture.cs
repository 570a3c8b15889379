/*
 * On start, picks one of four textures at random and assigns it to the renderer's material.
 */
using UnityEngine;

public class assassintexture : MonoBehaviour{

public Texture mytex1;
public Texture mytex2;
public Texture mytex3;
public Texture mytex4;
public int rand;
public int i;

public Renderer myrenderer;

void Start () {
myrenderer = GetComponent (typeof(Renderer)) as Renderer;

rand = 0;
rand = Random.Range(0,100);
i=0;
// Random.Range(0,100) returns 0 to 99, so 0-24 gives mytex1, 25-50 mytex2, 51-75 mytex3 and 76-99
// mytex4, which are bands of 25, 26, 25 and 24 values.
if(rand<25)i = 0;
else if (rand<=50)i=1;
else if(rand<=75)i=2;
else i=3;
switch(i)
{
case 0: myrenderer.material.mainTexture = mytex1; break;
case 1: myrenderer.material.mainTexture = mytex2; break;
case 2: myrenderer.material.mainTexture = mytex3; break;
case 3: myrenderer.material.mainTexture = mytex4; break;
}
}
}
