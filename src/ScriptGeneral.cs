using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using Boo.Lang;

/// <summary>
/// Fills at start the category lists that BotonFiltrado walks: the name of each point of interest
/// on the server whose object the scene holds, in the list of its category.
/// </summary>
[System.Serializable]
public class ScriptGeneral : MonoBehaviour
{
	public static List listadoPI_TipoGeneral = new List();
	public static List listadoPI_TipoBuque = new List();
	public static List listadoPI_TipoPuerto = new List();
	public static List listadoPI_TipoMercancia = new List();
	public WWW w;
	
	public IEnumerator Start()
	{
		WWWForm form = new WWWForm();
		form.AddField("action", "mostrarDatosSivina");
		string url = PlayerPrefs.GetString("servidor", "http://203.0.113.10") + "/virtualreality/sivina/mostrarDatosBBDD.php";
		w = new WWW(url, form);
		yield return w;
		if (w.error != null)
		{
			Debug.Log("There was an error sending request: " + w.error);
			yield break;
		}
		// Same record layout as BotonDatos: 10 fields each, 0 the name and 2 the category.
		string[] word = Regex.Split(w.text, "</next>");
		int total = (word.Length - 1) / 10;
		for (int i = 0; i < total; i++)
		{
			string nombre = word[10 * i];
			// A point added from the admin window has no object in the scene yet.
			if (GameObject.Find(nombre) == null) continue;
			string tipo = word[(10 * i) + 2];
			// As on the card, anything that is not Buque, Puerto or Mercancia is General.
			if (tipo == "Buque") listadoPI_TipoBuque.Add(nombre);
			else if (tipo == "Puerto") listadoPI_TipoPuerto.Add(nombre);
			else if (tipo == "Mercancia") listadoPI_TipoMercancia.Add(nombre);
			else listadoPI_TipoGeneral.Add(nombre);
		}
	}
}
