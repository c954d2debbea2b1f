/*
 * Switches the scene to its day look in 44 of every 100 starts, swapping the skybox, fog colour
 * and lightmaps.
 */
using UnityEngine;

public class LightMapInit : MonoBehaviour {
	public Texture2D[] day_LightMapping;
	LightmapData[] dayLightmapData;
    public Material daySky;
    public Color dayFogColor;

	// Use this for initialization
	void Start () {
		// The integer Range excludes 100, so the 56 values from 0 to 55 leave the scene unchanged.
		int i = Random.Range(0,100);
		if(i <= 55){return ;}
        PlayerSession.getInstance().gameSceneTime = GameSceneTime.Day;
        RenderSettings.skybox = daySky;
        RenderSettings.fogColor = dayFogColor;
        
        // Each texture becomes one lightmap's far map, and together they replace the scene's
        // lightmap set.
        if(day_LightMapping.Length>0){
			dayLightmapData = new LightmapData[day_LightMapping.Length];
				for(int l=0;l<dayLightmapData.Length;l++){
				    dayLightmapData[l] = new LightmapData();
					dayLightmapData[l].lightmapFar=day_LightMapping[l];
				}
				LightmapSettings.lightmaps = dayLightmapData;
		}
	}
}
