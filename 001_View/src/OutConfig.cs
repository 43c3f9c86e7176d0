using UnityEngine;
using tool;

public class OutConfig : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Reads the tool's paths from ConfigToolConfig.json in the persistent data folder, turns the
    /// input workbook into the config JSON and writes it to the output path.
    /// </summary>
    public void OnOutPut()
    {
        string file = System.IO.Path.Combine(Application.persistentDataPath, "ConfigToolConfig.json");
        ConfigToolConfig config = Newtonsoft.Json.JsonConvert.DeserializeObject<ConfigToolConfig>(System.IO.File.ReadAllText(file));
        System.IO.File.WriteAllText(config.output, ExcelToJson.Instance.toJsonConfig(config.input));
    }

}
