/*
 * Camera post-effect base that builds a material from the assigned shader on first use, and also
 * runs in edit mode.
 */
using UnityEngine;
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class PostEffectBase : MonoBehaviour
{
	public Shader shader;
	private Material _material;
	/// <summary>
	/// While the result is null, because the shader is unset or unsupported, each access tries to
	/// create the material again.
	/// </summary>
	public Material _Material
	{
		get
		{
			if (_material == null)
			{
				_material = GenerateMaterial(shader);
			}
			return _material;
		}
	}
	protected Material GenerateMaterial(Shader shader)
	{
		if (shader == null)
		{
			return null;
		}
		if (!shader.isSupported)
		{
			return null;
		}
		Material material = new Material(shader);
		// DontSave keeps the runtime material out of saved scenes and assets.
		material.hideFlags = HideFlags.DontSave;
		if ((bool)material)
		{
			return material;
		}
		return null;
	}
}
