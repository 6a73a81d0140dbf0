using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// The build's scenes, each built in code with the objects, names, tags, prefabs and inspector
/// values that the scripts need. No game rule lives here.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("splash", Splash);
        Engine.RegisterScene("menu", Menu);
        Engine.RegisterScene("mission_selector", MissionSelector);
        Engine.RegisterScene("shop", Shop);
        for (int n = 1; n <= 10; n++)
        {
            int mission = n;
            Engine.RegisterScene(MissionName(n), () => Mission(mission));
        }
        Engine.RegisterScene("survival", Survival);
    }

    public static string MissionName(int n) { return "mission_" + n.ToString("00"); }

    static void Splash()
    {
        GameObject splash = Obj("splash");
        splash.AddComponent<Game_Variables>();
        splash.AddComponent<Splash_Language>();
        splash.AddComponent<Splash_screen>().loading_time = 4;
        Wire();
    }

    static void Menu()
    {
        GameObject menu = Obj("menu");
        menu.AddComponent<Menu_language_controller>();
        menu.AddComponent<Daily_rewards>();
        Audio_manager audio = menu.AddComponent<Audio_manager>();
        Add_controller ads = menu.AddComponent<Add_controller>();
        Obj("ad_gem").AddComponent<Button>().onClick.AddListener(ads.ShowAd);
        Wire();
        Music(audio._bg_music);
    }

    static void MissionSelector()
    {
        GameObject selector = Obj("mission_selector");
        Level_Selector levels = selector.AddComponent<Level_Selector>();
        levels.levelButton = Prefab(ButtonPrefab("levelButton", true));
        levels.button_container = Obj("button_container");
        selector.AddComponent<controller_level_selector>();
        Wire();
        Music(levels._bg);
    }

    static void Shop()
    {
        GameObject shop = Obj("shop");
        Turret_Upgradables upgrades = shop.AddComponent<Turret_Upgradables>();
        Obj("Horizontal").AddComponent<HorizontalScrollSnap>();
        Obj("stamina").AddComponent<HorizontalScrollSnap>();
        Turret_upgrade_loader turrets = Obj("turret_grid").AddComponent<Turret_upgrade_loader>();
        turrets.levelButton = Prefab(ButtonPrefab("turretButton", false));
        turrets.button_container = Obj("turret_container");
        stamina_load stamina = Obj("stamina_grid").AddComponent<stamina_load>();
        stamina.levelButton = Prefab(ButtonPrefab("staminaButton", false));
        stamina.button_container = Obj("stamina_container");
        shop.AddComponent<Shop_Language>();
        shop.AddComponent<Shop_Language1>();
        Wire();
        upgrades._bg_sound.loop = true;
    }

    static void Mission(int n)
    {
        GameObject stats = Obj("Level_statistics_manager");
        Level_stats_manager level = stats.AddComponent<Level_stats_manager>();
        level._current_mission = n;
        level._current_scene = MissionName(n);
        level._next_level_scene_name = n < 10 ? MissionName(n + 1) : "mission_selector";
        level._kill_count_for_win = n + 3;
        level._reward_for_level = 500 * n;
        stats.AddComponent<Level_Language_Manager>();

        GameObject survival = Obj("Survival_manager");
        survival.AddComponent<Identifier>()._is_survival_mode_running = false;
        survival.AddComponent<Survival_manager>().enabled = false;

        Notification_manager notification = Obj("notification_manager").AddComponent<Notification_manager>();
        notification._not = "Mission " + n + ": kill " + (n + 3) + " enemies";

        Image headshot = Turret();
        Zombie_spawner zombies = Obj("Zombie_spawner").AddComponent<Zombie_spawner>();
        zombies._zombie = Zombie(headshot);
        zombies._zombie_count = 2;
        zombies._spawn_points = new Vector3(0, 0, 80);
        zombies._start_wait = 2;
        zombies._wave_wait = 10;
        zombies._wave_count = (n + 3) / 2 + 1;
        if (n == 5 || n == 8 || n == 10)
        {
            Enemy_Spawner cyclops = Obj("Enemy_Spawner", new Vector3(0, 0, 90)).AddComponent<Enemy_Spawner>();
            cyclops.Enemy = Cyclop(headshot);
            cyclops._no_of_enemies = 1;
            cyclops._delay = 15;
            cyclops._instant_deploy = 2;
            cyclops._notification = "A cyclop is coming!";
        }
        Obj("bonus").AddComponent<Bonus>();
        Wire();
    }

    static void Survival()
    {
        GameObject manager = Obj("Survival_manager");
        manager.AddComponent<Identifier>()._is_survival_mode_running = true;
        manager.AddComponent<Survival_manager>()._current_scene = "survival";
        manager.AddComponent<Level_Language_Manager>();
        Image headshot = Turret();
        Survival_Spawner spawner = Obj("Survival_Spawner").AddComponent<Survival_Spawner>();
        spawner._zombie = Zombie(headshot);
        spawner._spawn_points = new Vector3(0, 0, 80);
        spawner._start_wait = 2;
        Wire();
    }

    /// <summary>The turret at the origin facing +z, its camera, and the shared headshot flash.
    /// Spawn point k (MuzzleTransform, MuzzleTransform2 ...) stands 0.1 k/2 to the side, at body
    /// height when k is odd and head height when it is even.</summary>
    static Image Turret()
    {
        GameObject turret = Obj("Turret");
        turret.tag = "Turret";
        GameObject dead = Obj("turret_explosion");
        dead.AddComponent<Player_dead_anim_manager>();
        turret.AddComponent<PlayerStats>()._explosion = Prefab(dead);

        WeaponController weapon = turret.AddComponent<WeaponController>();
        for (int k = 1; k <= 18; k++)
        {
            Vector3 at = new Vector3((k % 2 == 0 ? -0.1f : 0.1f) * (k / 2), k % 2 == 1 ? 1.2f : 2.4f, 1.5f);
            Set(weapon, k == 1 ? "MuzzleTransform" : "MuzzleTransform" + k, Obj("spawn_point" + k, at, turret.transform).transform);
            GameObject flash = Obj(k == 1 ? "muzzle" : "muzzle" + (k - 1), at, turret.transform);
            flash.AddComponent<MeshRenderer>().enabled = false;
            Set(weapon, flash.name, flash);
        }
        GameObject bullet = Body("Bullet", 0.1f);
        bullet.tag = "Bullet";
        GameObject blood = Obj("BloodSplatter");
        blood.AddComponent<Controller_Blood>();
        bullet.AddComponent<Bullet_Controller>().BloodSplatter = Prefab(blood);
        weapon.Bullet = Prefab(bullet);

        Missile_Controller missiles = turret.AddComponent<Missile_Controller>();
        missiles.MuzzleTransform = Obj("rocket_point", new Vector3(0, 1.2f, 1.5f), turret.transform).transform;
        GameObject rocket = Body("Rocket", 0.3f);
        GameObject explosion = Obj("Explosion");
        explosion.AddComponent<Explosion_Manager>();
        rocket.AddComponent<Missile_Explosion>().explosion_prefab = Prefab(explosion);
        missiles.Bullet = Prefab(rocket);
        turret.AddComponent<My_Controller>().speed = new Vector3(5, 0, 0);

        GameObject camera = Obj("PlayerCamera", new Vector3(0, 3, -6));
        camera.tag = "PlayerCamera";
        camera.AddComponent<MouseController>();

        Image headshot = Obj("headshot").AddComponent<Image>();
        headshot.fillAmount = 0;
        return headshot;
    }

    static GameObject Zombie(Image headshot)
    {
        GameObject zombie = Enemy("z@walk", 0.5f);
        Zombie_AI ai = zombie.AddComponent<Zombie_AI>();
        ai.moveSpeed = 6;
        ai.rotationSpeed = 5;
        ai.maxdistance = 4;
        ai._health = 60;
        GameObject head = Part(zombie, "head", "z_head", 2.4f, 0.45f);
        head.AddComponent<Zombie_head>().imgHeadshot = headshot;
        Part(zombie, "body", "zombie", 1.2f, 0.9f).AddComponent<Zombie_collision_manager>();
        return Prefab(zombie);
    }

    static GameObject Cyclop(Image headshot)
    {
        GameObject cyclop = Enemy("cyclop", 1f);
        Enemy_AI ai = cyclop.AddComponent<Enemy_AI>();
        ai.moveSpeed = 4;
        ai.rotationSpeed = 3;
        ai.maxdistance = 6;
        Part(cyclop, "head", "head", 4f, 0.8f).AddComponent<Cyclop_Head>().imgHeadshot = headshot;
        Part(cyclop, "body", "enemy", 2f, 1.5f).AddComponent<Enemy_CollisionManager>();
        return Prefab(cyclop);
    }

    /// <summary>An enemy's root: Animation, a standing CapsuleCollider, a fallen BoxCollider
    /// (disabled) and a Rigidbody.</summary>
    static GameObject Enemy(string name, float radius)
    {
        GameObject enemy = Obj(name);
        enemy.AddComponent<Animation>();
        enemy.AddComponent<CapsuleCollider>().radius = radius;
        BoxCollider fallen = enemy.AddComponent<BoxCollider>();
        fallen.radius = radius;
        fallen.enabled = false;
        enemy.AddComponent<Rigidbody>();
        return enemy;
    }

    static GameObject Part(GameObject parent, string name, string tag, float height, float radius)
    {
        GameObject part = Obj(name, new Vector3(0, height, 0), parent.transform);
        part.tag = tag;
        part.AddComponent<CapsuleCollider>().radius = radius;
        return part;
    }

    static GameObject Body(string name, float radius)
    {
        GameObject body = Obj(name);
        body.AddComponent<Rigidbody>();
        body.AddComponent<CapsuleCollider>().radius = radius;
        return body;
    }

    static GameObject ButtonPrefab(string name, bool clickable)
    {
        GameObject button = Obj(name);
        button.AddComponent<Image>();
        if (clickable) button.AddComponent<Button>();
        return button;
    }

    static GameObject Obj(string name, Vector3 position = default, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        go.transform.localPosition = position;
        return go;
    }

    static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }

    static void Music(AudioSource source)
    {
        source.loop = true;
        source.Play();
    }

    static GameObject Prefab(GameObject root)
    {
        Wire(root.transform.GetComponentsInChildren<MonoBehaviour>());
        return Engine.MakePrefab(root);
    }

    static void Wire() { Wire(Engine.SceneObjects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray()); }

    /// <summary>The inspector's part: a public field of a UnityEngine type left empty gets a fresh
    /// child object of that type named after the field (a panel's CanvasGroup starts hidden), a
    /// font or texture a fresh asset of that name; a public string left null becomes "".</summary>
    static void Wire(MonoBehaviour[] scripts)
    {
        foreach (MonoBehaviour script in scripts)
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.GetValue(script) != null) continue;
                Type type = f.FieldType;
                if (type == typeof(string)) { f.SetValue(script, ""); continue; }
                if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) continue;
                object value;
                if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
                {
                    GameObject child = Obj(f.Name, default, script.transform);
                    value = type == typeof(GameObject) ? child : type == typeof(Transform) ? child.transform : (object)child.AddComponent(type);
                    if (value is CanvasGroup panel) { panel.alpha = 0; panel.interactable = false; panel.blocksRaycasts = false; }
                }
                else
                {
                    value = Activator.CreateInstance(type);
                    ((UnityEngine.Object)value).name = f.Name;
                }
                f.SetValue(script, value);
            }
    }
}
