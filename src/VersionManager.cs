/*
 * Keeps one persistent instance holding a child canvas that starts hidden; closing it records the
 * current version as the saved version in the settings.
 */
using UnityEngine;

public class VersionManager : MonoBehaviour
{
	public static VersionManager instance;

	static GameObject versionCanvas;

	void Awake()
	{
		// Later duplicates destroy themselves, so the first instance survives scene loads.
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this);
		}
		else if (instance != this)
			Destroy(gameObject);
	}

	void Start()
	{
		versionCanvas = transform.Find("VersionCanvas").gameObject;
		versionCanvas.SetActive(false);
	}

	void Update()
	{

	}

	public void ShowVersionCanvas()
	{
		versionCanvas.SetActive(true);
	}

	public void CloseVersionCanvas()
	{
		versionCanvas.SetActive(false);
		SettingsManager.instance.SetSavedVersion(SettingsManager.instance.GetCurrentVersion());
	}

	public bool IsActive()
	{
		return versionCanvas.activeSelf;
	}
}
