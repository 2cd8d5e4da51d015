/*
 * Refreshes the star badge for each of sixty levels from saved progress. For each level it reads
 * the integer stored under "Star" plus the level number, e.g. "Star12", and sets that level's
 * levelNstar sprite to one of four images loaded from the Hud folder under Resources. The blocks
 * run in level order, 1 through 60, and share no state beyond PlayerPrefs and those sixty fields.
 * Nothing is written back, so running it again with unchanged prefs just reassigns the same
 * sprites. Stored values 0 to 3 each pick an image; any other number matches no case and leaves
 * that badge's sprite as it was.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MenuManager : MonoBehaviour {
 /// <summary>
 /// Badges change only when this method runs, so a rating saved after a call stays hidden until the
 /// next call. Every PlayerPrefs and Resources call here is a Unity main-thread API, so this must
 /// be called from the main thread, such as from a MonoBehaviour callback or UI event.
 /// </summary>
 private void UpdateStars() {
  // A level with no "Star1" key falls back to 0 through the default argument, so on a fresh
  // install the level shows the empty badge rather than being skipped.
  switch (PlayerPrefs.GetInt("Star1", 0)) {
   // Resources.Load searches every Resources folder in the project for "Hud/nostar". If no Sprite
   // exists at that path it returns null, and the assignment clears level1star's sprite.
   case 0: {
    level1star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   // Example: a stored Star1 of 1 lands here, and level1star shows the image at "Hud/1star".
   case 1: {
    level1star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   // All sixty levels share these four paths, so replacing the asset at "Hud/2star" changes the
   // two-star badge of every level at once.
   case 2: {
    level1star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   // 3 is the highest case. A stored 4 or -1 falls out of the switch with level1star untouched, so
   // it keeps whatever sprite it had from the scene or from an earlier call.
   case 3: {
    level1star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Each level has its own switch, so an odd value for Star1 does not affect Star2. But if
  // level2star is unassigned or destroyed, the sprite assignment throws and the blocks for levels
  // 3 to 60 don't run on this call.
  switch (PlayerPrefs.GetInt("Star2", 0)) {
   case 0: {
    level2star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
    level2star.sprite =Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
    level2star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   // With Star2 = 3 this case runs. Its break leaves only this switch, so control moves on to
   // level 3's block.
   case 3: {
   level2star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // The key and the field must stay in step: "Star3" feeds level3star. Renumbering one without the
  // other would put one level's rating on another level's badge.
  switch (PlayerPrefs.GetInt("Star3", 0)) {
   case 0: {
   level3star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level3star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level3star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level3star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Each level costs one PlayerPrefs read and at most one Resources.Load, so a full pass makes
  // sixty of each. The cost is the same whether one level changed or none.
  switch (PlayerPrefs.GetInt("Star4", 0)) {
   case 0: {
  level4star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level4star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level4star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level4star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // A stored 0 and a missing "Star5" key give the same result, so this code cannot tell an
  // unplayed level from one saved with zero stars.
  switch (PlayerPrefs.GetInt("Star5", 0)) {
   case 0: {
  level5star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level5star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
    level5star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level5star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // GetInt only reads. Asking for a missing "Star6" returns the default without creating the key,
  // so a call here leaves the saved prefs as they were.
  switch (PlayerPrefs.GetInt("Star6", 0)) {
   case 0: {
  level6star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level6star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level6star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level6star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // With Star7 = 3 and no Star8 key, level7star gets the three-star image and level8star the empty
  // one. Neither block reads the other's value.
  switch (PlayerPrefs.GetInt("Star7", 0)) {
   case 0: {
    level7star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
    level7star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
    level7star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level7star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star8", 0)) {
   case 0: {
    level8star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level8star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
    level8star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level8star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Keys use the bare level number with no padding. Level 9 reads "Star9" and the next block reads
  // "Star10", so a value saved as "Star09" would never be found.
  switch (PlayerPrefs.GetInt("Star9", 0)) {
   case 0: {
    level9star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
    level9star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level9star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level9star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // This is the first two-digit key. From here to 60 the key suffix still matches the number in
  // the field name.
  switch (PlayerPrefs.GetInt("Star10", 0)) {
   case 0: {
   level10star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level10star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level10star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level10star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Star11 = 2 picks "Hud/2star". The same four-way table applies here, with no level-specific
  // thresholds or images.
  switch (PlayerPrefs.GetInt("Star11", 0)) {
   case 0: {
    level11star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
    level11star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level11star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level11star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star12", 0)) {
   case 0: {
    level12star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
    level12star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
    level12star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level12star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // With no default branch, a stored value such as 99 for Star13 produces no error or log. The
  // badge simply keeps its previous image.
  switch (PlayerPrefs.GetInt("Star13", 0)) {
   case 0: {
  level13star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
    level13star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
    level13star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level13star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star14", 0)) {
   case 0: {
   level14star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
    level14star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
    level14star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level14star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Level 15's block is a standalone copy of the pattern. Editing a case here changes only level
  // 15, so a change meant for every level has to be made in all sixty blocks.
  switch (PlayerPrefs.GetInt("Star15", 0)) {
   case 0: {
  level15star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level15star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level15star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level15star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // The braces only scope each case body. Each body makes one assignment and then breaks, and no
  // case falls through to the next.
  switch (PlayerPrefs.GetInt("Star16", 0)) {
   case 0: {
 level16star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level16star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
 level16star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level16star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star17", 0)) {
   case 0: {
   level17star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level17star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level17star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level17star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Trace for Star18 = 1: GetInt returns 1, case 1 runs, level18star.sprite becomes the Sprite at
  // "Hud/1star", and break jumps to the Star19 block.
  switch (PlayerPrefs.GetInt("Star18", 0)) {
   case 0: {
  level18star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level18star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level18star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level18star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star19", 0)) {
   case 0: {
  level19star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level19star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level19star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level19star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Every matched case overwrites the sprite, not just raises it. If Star20 is lowered from 3 to
  // 1, the next call shows the one-star image.
  switch (PlayerPrefs.GetInt("Star20", 0)) {
   case 0: {
  level20star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
    level20star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level20star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
    level20star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star21", 0)) {
   case 0: {
   level21star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level21star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level21star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level21star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Negative numbers go the same way as any unmatched value: Star22 = -1 leaves level22star on its
  // previous sprite.
  switch (PlayerPrefs.GetInt("Star22", 0)) {
   case 0: {
  level22star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level22star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level22star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level22star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // If the asset at a Hud path exists but is not imported as a Sprite, Resources.Load<Sprite>
  // returns null. level23star is then cleared, not left unchanged.
  switch (PlayerPrefs.GetInt("Star23", 0)) {
   case 0: {
  level23star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level23star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level23star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
level23star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star24", 0)) {
   case 0: {
  level24star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level24star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level24star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
level24star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Level 25's badge depends only on "Star25". No other key, such as a total or an unlock flag, is
  // consulted here.
  switch (PlayerPrefs.GetInt("Star25", 0)) {
   case 0: {
  level25star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level25star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level25star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level25star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star26", 0)) {
   case 0: {
   level26star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level26star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level26star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level26star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Example: Star27 = 0 runs this case and shows the empty badge, the same outcome as a
  // never-saved key.
  switch (PlayerPrefs.GetInt("Star27", 0)) {
   case 0: {
   level27star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level27star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level27star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
level27star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star28", 0)) {
   case 0: {
  level28star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level28star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level28star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level28star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Nothing else here touches level29star. Without this block, level 29's badge would keep the
  // sprite it has in the scene.
  switch (PlayerPrefs.GetInt("Star29", 0)) {
   case 0: {
 level29star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
 level29star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level29star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level29star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star30", 0)) {
   case 0: {
    level30star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level30star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level30star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level30star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // If any earlier block throws, this one never runs. Level 31's badge is current only when the
  // blocks for levels 1 to 30 all completed.
  switch (PlayerPrefs.GetInt("Star31", 0)) {
   case 0: {
 level31star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level31star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level31star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
level31star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star32", 0)) {
   case 0: {
   level32star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level32star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level32star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level32star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Star33 = 3 reaches the last case and loads "Hud/3star". Values above it are not clamped down
  // to 3, so a stored 5 shows no change.
  switch (PlayerPrefs.GetInt("Star33", 0)) {
   case 0: {
 level33star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level33star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level33star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
 level33star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star34", 0)) {
   case 0: {
   level34star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level34star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level34star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
level34star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // The int read here is used only as a switch label. It is never added, compared or stored, so no
  // field or pref other than level35star is affected.
  switch (PlayerPrefs.GetInt("Star35", 0)) {
   case 0: {
  level35star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level35star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level35star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level35star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star36", 0)) {
   case 0: {
 level36star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
 level36star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level36star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
level36star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Star counts are not summed or compared anywhere in this method. Level 37 is not locked or
  // unlocked here, whatever levels 1 to 36 hold.
  switch (PlayerPrefs.GetInt("Star37", 0)) {
   case 0: {
  level37star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level37star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level37star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level37star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star38", 0)) {
   case 0: {
  level38star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level38star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level38star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
 level38star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star39", 0)) {
   case 0: {
 level39star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level39star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
 level39star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level39star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // With Star40 missing or 0, this case runs and the empty image replaces any star image
  // level40star showed before.
  switch (PlayerPrefs.GetInt("Star40", 0)) {
   case 0: {
   level40star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level40star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level40star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
level40star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star41", 0)) {
   case 0: {
  level41star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level41star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level41star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level41star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Star42 = 1: one lookup, one Resources.Load of "Hud/1star", one assignment, then on to level
  // 43.
  switch (PlayerPrefs.GetInt("Star42", 0)) {
   case 0: {
   level42star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level42star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level42star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level42star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star43", 0)) {
   case 0: {
  level43star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level43star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level43star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
level43star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // If level44star and another level's field refer to the same object, whichever block runs later
  // sets the final sprite, because the blocks run strictly in level order.
  switch (PlayerPrefs.GetInt("Star44", 0)) {
   case 0: {
 level44star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level44star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
 level44star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
 level44star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star45", 0)) {
   case 0: {
  level45star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level45star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level45star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level45star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // For Star46 = 2, case 2 runs and the other three paths are never loaded on this call.
  switch (PlayerPrefs.GetInt("Star46", 0)) {
   case 0: {
   level46star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level46star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level46star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level46star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star47", 0)) {
   case 0: {
  level47star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level47star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level47star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level47star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Level 48 follows the same rule as every block: the value in "Star48" is the only input, and
  // level48star is the only field written.
  switch (PlayerPrefs.GetInt("Star48", 0)) {
   case 0: {
  level48star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level48star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level48star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level48star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star49", 0)) {
   case 0: {
 level49star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level49star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
 level49star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
 level49star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Star50 = 3 on one call and 0 on the next switches level50star from the three-star image back
  // to the empty one. Nothing keeps the best result seen.
  switch (PlayerPrefs.GetInt("Star50", 0)) {
   case 0: {
  level50star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level50star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level50star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level50star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star51", 0)) {
   case 0: {
   level51star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level51star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level51star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level51star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star52", 0)) {
   case 0: {
  level52star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level52star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level52star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level52star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Star53 = 1 and Star53 = 2 each select exactly one image path. Two ratings never combine into a
  // single sprite.
  switch (PlayerPrefs.GetInt("Star53", 0)) {
   case 0: {
   level53star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level53star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level53star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level53star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star54", 0)) {
   case 0: {
  level54star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level54star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
 level54star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level54star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // Missing spaces around the assignment here don't change anything. This block behaves exactly
  // like the other fifty-nine.
  switch (PlayerPrefs.GetInt("Star55", 0)) {
   case 0: {
   level55star.sprite =Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level55star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level55star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level55star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star56", 0)) {
   case 0: {
  level56star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level56star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
   level56star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level56star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  // A missing key, a stored 0 and an out-of-range value each leave level57star in a predictable
  // state: empty image, empty image, and unchanged.
  switch (PlayerPrefs.GetInt("Star57", 0)) {
   case 0: {
  level57star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level57star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
  level57star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level57star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
  
  switch (PlayerPrefs.GetInt("Star58", 0)) {
   case 0: {
  level58star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
  level58star.sprite = Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
 level58star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  level58star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }

  // Level 59 is the second-to-last. Its result is not read by level 60's block, which only
  // consults "Star60".
  switch (PlayerPrefs.GetInt("Star59", 0)) {
   case 0: {
   level59star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level59star.sprite =Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
 level59star.sprite = Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
   level59star.sprite = Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }

  // Sixty is fixed by these blocks, not by a loop bound. A level 61 badge would need its own field
  // and its own block after this one, keyed "Star61".
  switch (PlayerPrefs.GetInt("Star60", 0)) {
   case 0: {
 level60star.sprite = Resources.Load<Sprite>("Hud/nostar");
    break;
   }
   case 1: {
   level60star.sprite =Resources.Load<Sprite>("Hud/1star");
    break;
   }
   case 2: {
 level60star.sprite =Resources.Load<Sprite>("Hud/2star");
    break;
   }
   case 3: {
  // This is the last possible assignment. After level 60's switch the method returns nothing, and
  // the only visible effect of the call is on the sixty badge sprites.
  level60star.sprite =Resources.Load<Sprite>("Hud/3star");
    break;
   }
  }
 }
}
