// The views part of a level: the FLIR camera's look, FOV and DTV buttons and labels, the gun view,
// the outside camera that a drag orbits, the FLIR textures and light, and the map.
using UnityEngine;

public static partial class Scenes
{
    static partial void AddViews(Flight f)
    {
        GameObject h = f.heli;

        // FLIR: the camera's look, its buttons beside the view button, its labels.
        Add<MouseLook>(f.flirCamera, m => m.player = h.transform);
        Add<Flir_fov>(Gui("Flir_fov", 0.58f, 0.85f));
        Add<DTV_script>(Gui("DTV_script", 0.66f, 0.85f));
        Add<bHot_napis>(Gui("bHot_napis", 0.66f, 0.78f, 80, 25));
        Add<GUI_FLIR_heading_frame>(Gui("GUI_FLIR_heading_frame", 0.5f, 1, 200, 70));
        Go("FLIR_BHOT");
        Go("FLIR_WHOT");
        GameObject body = Go("body_model", h.transform);
        Add<Renderer>(body).material.mainTexture = Tex("body");
        Add<Texture_change>(body, t => t.whiteTex = Tex("white_hot"));
        Add<Texture_change_ambient>(Go("Ambient"));
        GameObject flirGun = Go("gun_flir_model", h.transform, 0, -1, 3);
        GameObject fixedGun = Go("gun_fixed_model", h.transform, 0, -1, 3);
        Add<gun_Flir>(Go("gun_Flir", h.transform), g => g.gun = flirGun);
        Add<gun_Pevny>(Go("gun_Pevny", h.transform), g => g.gun = fixedGun);

        // The gun view: its button (Start puts it at the right, under the pause banner) and camera.
        GameObject gunCamera = Go("Minigun_camera");
        Add<Camera>(gunCamera);
        GameObject gunPosition = Go("Minigun_camera_position", h.transform, 0, -1, 3);
        Add<Minigun_camera_script>(gunCamera, m => { m.helicopter = h; m.origPosition = gunPosition; });
        Add<Flir_script_gun>(Gui("Flir_script_gun", 0.48f, 0.78f, 128, 128), g =>
        {
            g.cameraBtn = Tex("camera_btn");
            g.GunCamera = gunCamera;
        });

        // The outside camera behind the helicopter, which goes with it and a drag turns around it.
        GameObject outside = Go("Outside_camera", h.transform, 0, 1, -10);
        Add<Camera>(outside);
        Add<Orbit_touch>(outside, o => o.target = h.transform);
        Add<FingerGestures>(Go("FingerGestures"));

        // The map: its icon in the top row, the overlay (centred by its Start) with the zoom buttons
        // at its right, the minimap camera high above and the arrow it sees.
        GameObject minimap = Go("minimap", null, 0, 1000, 0);
        minimap.transform.eulerAngles = new Vector3(90, 0, 0);
        Camera mapCamera = Add<Camera>(minimap, c => c.orthographicSize = 2000);
        Add<Map_camera_follow>(minimap, m => m.Target = h.transform);
        Add<Map_script>(Go("Map_script"));
        Add<Map_Icon>(Gui("Map_Icon", 0.5f, 0.85f), m => m.mapIcon = Tex("map_icon"));
        Add<Map_overlay>(GuiCentred("Map_overlay", 0.49f, 0.43f, 570, 320), m => m.mapOverlay = Tex("map_overlay"));
        Add<map_zoom_in>(Gui("map_zoom_in", 0.76f, 0.38f), z => { z.tex = Tex("zoom_in"); z.minimap_Camera = mapCamera; });
        Add<map_zoom_out>(Gui("map_zoom_out", 0.76f, 0.26f), z => { z.tex = Tex("zoom_out"); z.minimap_Camera = mapCamera; });
        Part<Sipka>("Sipka", null, s => s.Target = h.transform).transform.position = new Vector3(0, 500, 0);
        GameObject arrowCamera = Go("Sipka_camera", null, 0, 600, 0);
        Add<Camera>(arrowCamera);
        Add<Sipka_camera_follow>(arrowCamera, s => s.Target = h.transform);
    }
}
