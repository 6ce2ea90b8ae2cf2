/*
 * Awake maps menucamera.levelnumber to a texture index n and a grass layer: 1, 4 and 7 give 0 and
 * 0; 2, 5, 8 and 10 give 1 and 2; 3, 6 and 9 give 2 and 3. It then rebuilds the terrain's splat
 * prototypes and starts waitforgrass. That coroutine clears detail layers 0 to 3 and, after 0.1 s,
 * fills the chosen layer. Any other level number leaves the terrain unchanged.
 */
using UnityEngine;
using System.Collections;

public class changetexture : MonoBehaviour {
	
public Texture2D[] TerrainTextures;
	public TerrainData terraindata;
	public Terrain terrain;
	int n;
		public Texture2D[] Grasstex;
	private int x,y,width,height;
	private int layerNum;
	private int grassstatus;
	private int grasslayernum;
	public void CreateTerrain ()
	{
	    SplatPrototype[] splats = new SplatPrototype[TerrainTextures.Length];
	    for (int i = 0; i < TerrainTextures.Length; i++) {
	        splats [i] = new SplatPrototype ();
	        // n must be set before CreateTerrain runs, which Awake does in each branch; every slot
	        // receives the same texture, TerrainTextures[n].
	        splats [i].texture = TerrainTextures [n];
			
			
			splats [i].tileSize = new Vector2 (1f, 1f);
	    }
	
	
		// Assigning the array replaces all existing splat prototypes at once.
		terraindata.splatPrototypes = splats;
		 
		
		
	}
	// Update is called once per frame
	void Update ()
	{
	    
	}
	
	void Awake ()
	{
		if(menucamera.levelnumber==1 || menucamera.levelnumber==4 || menucamera.levelnumber==7){
			print("in first");
			n=0;
			layerNum=0;
			CreateTerrain();
			StartCoroutine(waitforgrass());
		
			
		}
	 	if(menucamera.levelnumber==2 || menucamera.levelnumber==5 || menucamera.levelnumber==8 || menucamera.levelnumber==10){
		 print("in Second");
			n=1;
			layerNum=2;
		CreateTerrain();
			StartCoroutine(waitforgrass());
		
	}
	if(menucamera.levelnumber==3 || menucamera.levelnumber==6 || menucamera.levelnumber==9){
		 print("in third");
			n=2;
			layerNum=3;
		CreateTerrain();
				StartCoroutine(waitforgrass());
			
	} 
		
	
	    
	}
	
	/// <summary>
	/// Reads layer 0 only to get an array of the right detail size, fills every cell with status (0
	/// removes grass, 1 sets density 1), and writes that array to layernumber.
	/// </summary>
	void RemoveGrass (Terrain t, int status, int layernumber) {
     
     	int[,] blank = t.terrainData.GetDetailLayer(0,0,t.terrainData.detailWidth, t.terrainData.detailHeight,0);
                                           
     	for (int i=0; i<t.terrainData.detailHeight; i++){
         	for (int j=0; j<t.terrainData.detailWidth; j++){
             blank[j,i] = status;
         	}
     	}
     	t.terrainData.SetDetailLayer(0, 0, layernumber, blank);
			
	}
	
	IEnumerator waitforgrass ()
	{
		
		// i <= 3 covers four layers, 0 through 3.
		for (var i = 0; i <= 3; i++)
		  {
	
			RemoveGrass(terrain,0,i);
		
		 
		  }
		
		yield return new WaitForSeconds(0.1f);
		RemoveGrass(terrain,1,layerNum);
		
	}
	
		
	/// <summary>
	/// Moves splat weight from one texture layer to another: each cell keeps the larger of the two
	/// weights in the target and zeroes the source, e.g. from 0.3 and to 0.5 gives to 0.5 and from
	/// 0.
	/// </summary>
	static void UpdateTerrainTexture(TerrainData terrainData, int textureNumberFrom, int textureNumberTo)
    {
      
        float[,,] alphamaps = terrainData.GetAlphamaps(0, 0, terrainData.alphamapWidth, terrainData.alphamapHeight);

        // loop over each cell
        for (int i = 0; i < terrainData.heightmapWidth; i++)
        {
            for (int j = 0; j < terrainData.heightmapHeight; j++)
            {

                alphamaps[i, j, textureNumberTo] = Mathf.Max(alphamaps[i, j, textureNumberFrom], alphamaps[i, j, textureNumberTo]);
                alphamaps[i, j, textureNumberFrom] = 0;
            }
        }
        terrainData.SetAlphamaps(0, 0, alphamaps);
    }
	
    
}
