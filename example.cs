#:project src/megingjordweightdisplay
#:property PublishAot=false
// Plays the host: loads the plugin, sets the weights, updates the HUD.
using MegingjordWeightDisplay;

// Awake runs first so the plugin is set up before the HUD update below.
new Plugin().SendMessage("Awake");
// args[0] is the inventory weight, args[1] the carry limit.
Player.m_localPlayer.m_inventory.m_totalWeight = float.Parse(args[0]);
Player.m_localPlayer.m_maxCarryWeight = float.Parse(args[1]);
var hud = new Hud();
// Each remaining argument becomes one status effect name.
hud.UpdateStatusEffects([.. args[2..].Select(name => new StatusEffect { name = name })]);
foreach (var icon in hud.m_statusEffects)
    Console.WriteLine(icon.name + ": " + icon.Find("TimeText").GetComponent<TMPro.TMP_Text>().text);
