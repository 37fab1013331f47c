/*
 * Turns the player's collisions and trigger contacts into game effects, chosen by the layer of the
 * other object: enemies, animals, hazards, coins, water, power-ups, extra lives, and floor pieces
 * that cause new level pieces. Death picks the death sound, sets Game.death and calls
 * Game.manager.Dead. Most hazard checks are skipped while Player.controller.god is set, and coins
 * and later pickups count only after Game.manager.started. Certain character numbers change the
 * rules, such as earning coins from pickups and kills or surviving contact with enemies.
 */
using UnityEngine;

public class PlayerCollider : MonoBehaviour
{
    /// <summary>
    /// style is stored in Game.death. water adds the splash and unlocks an achievement if the
    /// player jumped at least once.
    /// </summary>
    void Death(int style, bool water = false)
    {
        if (water)
        {
            WaterSplash();
            Audio.manager.deathAudio.clip = Audio.manager.waterSplash;
            if (Player.controller.jumps > 0)
            {
                Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);
            }
        }
        else
        {
            Audio.manager.deathAudio.clip = Audio.manager.death;
        }
        Audio.manager.PlayDeath();
        Game.death = style;
        Game.manager.Dead();
    }

    void WaterSplash()
    {
        Transform t = Game.manager.waterSplash[0];
        // The splash shows only when the player is near the ground, using the same 0.2 threshold
        // as Player.
        if (transform.position.y < 0.2f)
        {
            t.position = new Vector3(transform.position.x, 0, transform.position.z + 1);
            t.GetComponent<ParticleSystem>().Play();
        }
    }

    void GetKinematic()
    {
        GetComponent<Rigidbody>().isKinematic = true;
    }

    void OnCollisionEnter(Collision other)
    {
        GameObject col = other.gameObject;

        // Contact on layer 18 kills the player unless god is set; the other object is then
        // flattened to 0.1 height and stopped.
        if (col.layer == 18 && !Player.controller.god)
        {
            Death(0);
            col.GetComponent<Animator>().enabled = false;
            col.transform.localScale = new Vector3(1.5f, 0.1f, 1.5f);
            col.GetComponent<AudioSource>().Play();
            col.GetComponent<Animal>().canJump = false;
            other.rigidbody.velocity = Vector3.zero;
        }

        if (col.layer == 14)
        {
            if (!Player.controller.god)
            {
                // Without god, the enemy always dies, WaterBoy or NPC chosen by tag, and the
                // player may die as well.
                if (other.gameObject.tag == "waterboy")
                {
                    WaterBoy n = col.GetComponent<WaterBoy>();
                    n.Death(0);
                    n.enabled = false;
                }
                else
                {
                    NPC n = col.GetComponent<NPC>();
                    n.Death(0, false);
                    n.enabled = false;
                }
                if (Game.chosenChar == 10)
                {
                    Audio.manager.PlayMoedas();
                    Bank.manager.ChangeBalance(2);
                }
                //Jump over enemies
                if (Game.chosenChar != 8 && Game.chosenChar != 9 && Game.chosenChar != 43 && !Special.manager.mushroom)
                {
                    Death(0);
                }
                if (Game.chosenChar == 8)
                {
                    if (transform.position.y < 0.5f)
                    {
                        //Get killed if friends
                        if (!Special.manager.mushroom)
                        {
                            Death(0);
                        }
                    }
                    else
                    {
                        Audio.manager.PlayFlyKick();
                        Audio.manager.PlayScream();
                    }
                }
            }
            else
            {
                // With god on, the enemy is pinned in height and its collider disabled, so the
                // player passes through.
                col.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
                col.GetComponent<Collider>().enabled = false;
            }
            // Runs whether or not god is set, so characters 9 and 43 regain 0.35 energy from each
            // enemy touched.
            if (Game.chosenChar == 9 || Game.chosenChar == 43)
            {
                Audio.manager.PlayZombie();
                Audio.manager.PlayDeath();
                Audio.manager.PlayScream();
                Energy.manager.RecoverEnergy(0.35f);
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        GameObject col = other.gameObject;
        int layer = col.layer;

        //Energy Time
        if (layer == 4)
        {
            // This layer works even before the race starts, unlike coins; it counts water and
            // hides the object.
            Energy.manager.RecoverEnergy(0.3f);
            Audio.manager.PlayWater();
            if (Game.chosenChar == 10)
            {
                Audio.manager.PlayMoedas();
                Bank.manager.ChangeBalance(2);
            }
            Level.manager.water++;
            col.SetActive(false);
        }

        //Move floor
        if (layer == 11)
        {
            // Hands the parent piece to the garbage list and asks Level for a new piece.
            Level.manager.AddToGarbage(other.transform.parent);
            Level.manager.NewLevel();
        }
        //Triggers the chaser's flash
        if (layer == 28 && !Special.manager.mushroom && Game.chosenChar != 5)
        {
            Game.manager.flash.GetComponent<UnityEngine.UI.Image>().enabled = true;
            Game.manager.flash.GetComponent<Animator>().SetTrigger("flash");
            Audio.manager.PlayFlash();
        }
        if (Game.manager.started)
        {
            if (layer == 10)
            {
                // Double coins give 2 per coin instead of 1.
                if (Special.manager.doubleCoins)
                {
                    Bank.manager.ChangeBalance(2);
                }
                else
                {
                    Bank.manager.ChangeBalance(1);
                }
                col.SetActive(false);
            }
            if (!Player.controller.god)
            {
                //Stump
                if (layer == 12)
                {
                    if (Special.manager.mushroom)
                    {
                        col.transform.parent.GetComponent<Collider>().enabled = false;
                    }
                    else
                    {
                        Death(0);
                    }
                }
                //Branches
                if (layer == 13)
                {
                    // Pushes the player backward before the death with style 1.
                    GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -2.5f);
                    Death(1);
                }
                //Rapids
                if (layer == 16 || layer == 17)
                {
                    Death(0, true);
                }
                //Level Up
                if (layer == 20)
                {
                    // Gives 5 coins, energy, one level and +0.5 run speed. Character 10 gets 10
                    // more, 15 in total.
                    Audio.manager.PlayLevelUp();
                    Bank.manager.ChangeBalance(5);
                    Energy.manager.RecoverEnergy(3);
                    Level.manager.level++;
                    Player.controller.runSpeed += 0.5f;
                    if (Game.chosenChar == 10)
                    {
                        Audio.manager.PlayMoedas();
                        Bank.manager.ChangeBalance(10);
                    }
                    col.SetActive(false);
                }
                //Mushroom
                if (layer == 21)
                {
                    // Mushroom and double coins pass 1 and 2 to StartSpecial; analytics is logged
                    // only when a GoogleAnalytics manager exists.
                    Special.manager.StartSpecial(1);
                    if (Game.chosenChar == 10)
                    {
                        Bank.manager.ChangeBalance(2);
                    }
                    col.SetActive(false);
                    Level.manager.AddToGarbage(other.transform);

                    if (GoogleAnalytics.manager != null)
                    {
                        GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
                                                        .SetEventCategory("Race Stats")
                                                        .SetEventAction("Collected Mushrooms"));
                    }
                }
                //Double Coins
                if (layer == 22)
                {
                    Special.manager.StartSpecial(2);
                    if (Game.chosenChar == 10)
                    {
                        Bank.manager.ChangeBalance(2);
                    }
                    col.SetActive(false);
                    Level.manager.AddToGarbage(other.transform);
                    if (GoogleAnalytics.manager != null)
                    {
                        GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
                                                        .SetEventCategory("Race Stats")
                                                        .SetEventAction("Collected Double Coins"));
                    }
                }
                //Life
                if(layer == 23){
                    // Lives are kept both in P31Prefs and through Life.ChangeLife.
                    Prime31.P31Prefs.setInt("life", Prime31.P31Prefs.getInt("life") + 1);
                    Life.manager.ChangeLife(1);
                    Audio.manager.PlayWater();
                    col.SetActive(false);
                    Level.manager.AddToGarbage(other.transform);
                }
            }
        }
    }
}
