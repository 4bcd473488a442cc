/*
 * Wraps one PTZ preset entity. Select hands the preset back to its camera, which performs the
 * move, and the ID comes from the camera's adapter using the entity's ID. ToString returns the
 * display name, so lists show the preset name.
 */
using SeeTec.BusinessLogic;
using Veldezo;


namespace CayugaAdapter
{
    internal class CayugaPTZPreset : IPTZPreset
    {
        internal LightweightEntity _preset;
        internal CayugaCamera _camera;

        public void Select()
        {
            _camera.SelectPTZPreset(this);
        }


        public string GetDisplayName()
        {
            return _preset.Name;
        }

        public string GetID()
        {
            return _camera._adapter.CreatePTZPresetID(_preset.ID);
        }

        internal CayugaPTZPreset(LightweightEntity preset, CayugaCamera camera)
        {
            _camera = camera;
            _preset = preset;
        }


        public override string ToString()
        {
            return GetDisplayName();
        }
    }
}
