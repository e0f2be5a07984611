#!/usr/bin/env python3
"""The config tables as plain data. `python3 build_tables.py` writes <Row>Table.byte beside it
(the Thrift compact encoding of the table struct: field 10 = map<i32, row>) and prints the README
section. Columns are "name:type" (i32, double, string, list<i32>), field ids 10, 20, ... in order
(or name@id); a row lists its values in column order, None leaves a field out."""
import os, struct

TABLES = [
    ("FishConfig", "Key: fish level (1-5 played, 6 unused, 7 = the Giant form). Speeds are world units per 0.02 s "
     "logic step; A, B, C are length, height, width (scale z, y, x), P density; turn rates in degrees; mana per "
     "level from MinMana to MaxMana, drained by ReduceMana a second; CameraSize = orthographic size; sight radii in "
     "world units; SpeedTime and SpeedCD in seconds.",
     "model:string maxSpeed:double f:double a:double b:double c:double p:double minSpeedFactor:double "
     "minTurnRate:double maxTurnRate:double reduceMana:i32 minMana:i32 maxMana:i32 weakMana:i32 lossMana:i32 exp:i32 "
     "cameraSize:i32 sightRadius:i32 nightVisionRadius:i32 speedupMana:i32 speedTime:double speedRatio:double speedCD:i32", {
        1: ("Models/Fish", 0.12, 0.18, 1.0, 0.5, 0.5, 1.0, 0.3, 30.0, 90.0, 1, 0, 300, 50, 20, 100, 8, 5, 10, 20, 2.0, 1.8, 3),
        2: ("Models/Fish", 0.115, 0.38, 1.25, 0.6, 0.6, 1.0, 0.3, 30.0, 90.0, 2, 250, 600, 300, 30, 150, 9, 6, 11, 30, 2.0, 1.8, 3),
        3: ("Models/Fish", 0.11, 0.69, 1.5, 0.7, 0.7, 1.0, 0.3, 30.0, 90.0, 3, 550, 1000, 600, 40, 200, 10, 7, 12, 40, 2.0, 1.8, 3),
        4: ("Models/Fish", 0.105, 1.15, 1.75, 0.8, 0.8, 1.0, 0.3, 30.0, 90.0, 4, 950, 1500, 1000, 50, 250, 11, 8, 13, 50, 2.0, 1.8, 3),
        5: ("Models/Fish", 0.1, 1.75, 2.0, 0.9, 0.9, 1.0, 0.3, 30.0, 90.0, 5, 1450, 2100, 1500, 60, 300, 12, 9, 14, 60, 2.0, 1.8, 3),
        6: ("Models/Fish", 0.095, 2.53, 2.25, 1.0, 1.0, 1.0, 0.3, 30.0, 90.0, 6, 2000, 2800, 2050, 70, 350, 13, 10, 15, 70, 2.0, 1.8, 3),
        7: ("Models/FishGiant", 0.11, 7.5, 3.0, 1.3, 1.3, 1.0, 0.3, 30.0, 90.0, 0, 2700, 3600, 2750, 80, 400, 15, 12, 16, 80, 2.0, 1.8, 3)}),
    ("ItemConfig", "Key: item id (1-5 play the giant pickup sound; 8 = the night-vision item spawned at night). "
     "ItemType: 1 Gain, 2 Deform, 3 Glitch, 4 NightVision, 5 Soul; times in seconds; Level 0 = seen and taken at "
     "every level; BuffId in BuffConfig. The shape columns are the Soul (ChangeSoul) form, as in FishConfig.",
     "id:i32 name:string assetName@21:string modelName@30:string itemType@40:i32 respawnTime@50:i32 "
     "respawnCount@60:i32 lifeTime@70:i32 level@80:i32 buffId@90:i32 maxSpeed@100:double f@110:double a@120:double "
     "b@130:double c@140:double p@150:double minSpeedFactor@160:double minTurnRate@170:double maxTurnRate@180:double "
     "reduceMana@190:i32 flashTime@200:i32", {
        1: (1, "巨大化", "Assets/Item", "Models/ItemGiant", 1, 20, 1, 15, 0, 1, None, None, None, None, None, None, None, None, None, None, 3),
        6: (6, "变形", "Assets/Item", "Models/ItemDeform", 2, 20, 1, 15, 0, 2, None, None, None, None, None, None, None, None, None, None, 3),
        7: (7, "眼花", "Assets/Item", "Models/ItemGlitch", 3, 20, 1, 15, 0, 4, None, None, None, None, None, None, None, None, None, None, 3),
        8: (8, "夜视", "Assets/Item", "Models/ItemNightVision", 4, 10, 2, 10, 0, 3, None, None, None, None, None, None, None, None, None, None, 3),
        9: (9, "灵魂", "Assets/Item", "Models/ItemSoul", 5, 20, 1, 15, 0, 5, 0.08, 0.2, 0.8, 0.8, 0.8, 0.5, 0.3, 30.0, 90.0, 0, 3)}),
    ("AbilityConfig", "Key: ability id; 1002 = bite and tail bite: Argv1 reach in thousandths of a unit (times the "
     "fish length for a bite), Argv2 half-angle of the cone in degrees.",
     "argv1:i32 argv2:i32", {1002: (1200, 60)}),
    ("SystemConfig", "Key: system id, read into WorldConfig. 1 world left, right, up, down (units); 2 star respawn "
     "ms, star maximum, stars a wave, mana a star; 4 player born pos ids; 5 respawn pos ids; 6 hold before swallow "
     "ms, escape chance /10000 a try, bite immunity after escape ms; 7 prey offset forward and up (thousandths of "
     "the catcher's scale), escape speed (unused); 8 star pull radius and speed (hundredths); 9 and 10 tail bite: "
     "mana share (thousandths) gained by the small fish and lost by the big one, by level gap 1-4; 11 tail bite "
     "cooldown ms; 12 GameTime s; 13 noon min, noon max, morning/dusk, night ms; 14 hold to undo a deform s; 15 "
     "ChangeSoul mana a second by level; 16 item ids spawned at noon; 17 creeps at night by creep id (index = id); "
     "18 creep born pos ids; 19 respawn at level 1 (0/1); 20 start mana, start mana in the tutorial; 21 tier award "
     "by rank.",
     "data:list", {
        1: ([30, 30, 20, 20],), 2: ([5000, 40, 10, 10],), 4: ([1, 2, 3, 4, 5, 6, 7, 8],),
        5: ([1, 2, 3, 4, 5, 6, 7, 8],), 6: ([3000, 2500, 2000],), 7: ([600, 0, 1000],), 8: ([300, 2000],),
        9: ([50, 80, 110, 140],), 10: ([80, 120, 160, 200],), 11: ([3000],), 12: ([90],),
        13: ([25000, 35000, 5000, 20000],), 14: ([2],), 15: ([5, 8, 11, 14, 17],), 16: ([1, 6, 7, 9],),
        17: ([0, 2],), 18: ([9, 10],), 19: ([0],), 20: ([100, 150],), 21: ([30, 25, 20, 15, 10, 8, 6, 5],)}),
    ("BuffConfig", "Key: buff id (6 = Deforming, asked for by the deform command). BuffType: 3 Giant, 5 Deform, "
     "6 NightVision, 7 Glitch, 8 Deforming, 9 ChangeSoul (4 Accelerate); Duration in seconds; ExcludeBuffType: "
     "buff types ended when this one is added.",
     "buffType:i32 duration:i32 excludeBuffType:list", {
        1: (3, 8, [5, 7, 9]), 2: (5, 20, [3, 7, 9]), 3: (6, 30, []), 4: (7, 10, [3, 5, 9]),
        5: (9, 10, [3, 5, 7, 4]), 6: (8, 15, [])}),
    ("BornPosConfig", "Key: position id (1-8 players, 9-10 creeps); X, Y in hundredths of a unit.",
     "x:i32 y:i32", {1: (-2000, 1200), 2: (0, 1200), 3: (2000, 1200), 4: (-2000, 0), 5: (2000, 0),
                     6: (-2000, -1200), 7: (0, -1200), 8: (2000, -1200), 9: (-1000, 0), 10: (1000, 0)}),
    ("CreepConfig", "Key: creep id (only AIID 1 moves). Radii in hundredths, AttackRange in units, times in ms, "
     "speeds in hundredths of a unit a second, turn speeds in degrees a second.",
     "aIID:i32 asssetPath:string modelPath:string spottingRadius:i32 attackRadius:i32 attackRange:list "
     "shootTimes:list dropList:list moveTime1:i32 moveTime2:i32 restTime:i32 diedTIme:i32 patrolspeed:i32 "
     "attackSpeed:i32 acceleratedSpeed:i32 attackReturnSpeed:i32 turnSpeed:i32", {
        1: (1, "Assets/Creep", "Models/Creep", 600, 150, [3, 3], [2, 4], [], 2000, 5000, 800, 1000, 300, 1200, 2000, 180, 90)}),
    ("ShapechangerConfig", "Key: shapechanger id; the form a deformed fish takes (shape as in FishConfig).",
     "asssetPath:string modelPath:string buffId:i32 maxSpeed:double f:double a:double b:double c:double p:double "
     "minSpeedFactor:double minTurnRate:double maxTurnRate:double reduceMana:i32", {
        1: ("Assets/Shapechanger", "Models/Coral", 6, 0.05, 0.5, 1.2, 1.0, 1.2, 1.0, 0.3, 30.0, 90.0, 0)}),
    ("ShapechangerBornConfig", "Key: row id; one shapechanger each, BornPos in units, DeformId in ShapechangerConfig.",
     "bornPos:list deformId:i32", {1: ([-10, 6], 1), 2: ([10, -6], 1)}),
    ("PlayerAIConfig", "Key: AI id (1 for every AI seat). Sight in hundredths, TurboAngle in degrees, CDs in ms.",
     "sight:i32 turboAngle:i32 checkHumbelPlayerCD:i32 checkNoblePlayerCD:i32 checkStarCD:i32 moveCD:i32 truboCD:i32",
     {1: (800, 20, 1000, 1000, 2000, 3000, 5000)}),
    ("PlayerParagraphConfig", "Key: tier id, in score order. CurMin..CurMax is the tier's score range (CurMin = "
     "CurMax: the open top tier); Data: the score that lights each star.",
     "id:i32 paragraph:string curMin:i32 curMax:i32 data:list", {
        1: (1, "青铜", 0, 99, [0, 20, 40, 60, 80]), 2: (2, "白银", 100, 299, [100, 140, 180, 220, 260]),
        3: (3, "黄金", 300, 599, [300, 360, 420, 480, 540]), 4: (4, "王者", 600, 600, [600])}),
    ("NewBieConfig", "Key: step id; the tutorial starts at 1 and goes to NextId[0]. Target is the kind of step: "
     "Dialog (title = Condition, text = Content; next on a click), Tips (sprite path = Condition, Content "
     "\"title#text\"; next on a click), Mask (points at the UI object named Condition; next through the mask), "
     "ShowBtn (shows the battle button named Condition), CreateObj (NewBiCreateObjTask, Condition a CreateObjEnum "
     "name; it moves on by itself), Shield (Params[0] 1 shows, 0 hides the shield layer), a goal named after "
     "NewBieTarget (Upgrade to level Params[0], EatOther, Bited, Escape; Content is the hint), Night (the day "
     "clock starts, the phase under way cut short; Params = phase lengths in s for Morning, Noon, Dusk, Night), "
     "Free (free play for Params[0] s, then the battle ends) and End (NewBie.End: the battle ends now).",
     "id:i32 target:string condition:string content:string params:list nextId:list", {
        1: (1, "Dialog", "向导", "欢迎来到大海！跟我学习怎样长成一条大鱼吧。", [], [2]),
        2: (2, "ShowBtn", "Joystick", "", [], [3]),
        3: (3, "Tips", "Textures/NewBie/tip_move", "移动#拖动摇杆，让小鱼游起来", [], [4]),
        4: (4, "CreateObj", "Star", "", [], [5]),
        5: (5, "Upgrade", "", "吃掉星星，长到2级", [2], [6]),
        6: (6, "CreateObj", "LittlePlayer", "", [], [7]),
        7: (7, "EatOther", "", "白天大鱼能吃掉比自己小的鱼，去吃掉小叽萌", [1], [8]),
        8: (8, "CreateObj", "LargerPlayer", "", [], [9]),
        9: (9, "Shield", "", "", [1], [10]),
        10: (10, "Bited", "", "小心，萌大鱼游过来了！", [1], [11]),
        11: (11, "Shield", "", "", [0], [12]),
        12: (12, "ShowBtn", "Speed", "", [], [13]),
        13: (13, "Mask", "Speed", "点击加速按钮挣扎", [], [14]),
        14: (14, "Escape", "", "连续点击加速按钮，挣脱萌大鱼", [1], [15]),
        15: (15, "Night", "", "夜晚来临，小鱼可以反咬大鱼", [3, 5, 3, 15], [16]),
        16: (16, "CreateObj", "Item", "", [], [17]),
        17: (17, "Free", "", "自由练习", [45], [18]),
        18: (18, "End", "", "", [], [])}),
    ("ShieldWordConfig", "Key: word id; names equal to a Word are refused.",
     "word:string", {1: ("admin",), 2: ("GM",), 3: ("系统",), 4: ("管理员",)}),
]

TYPES = {"i32": 5, "double": 7, "string": 8, "list": 9}

def varint(n):
    out = bytearray()
    while n > 0x7F:
        out.append(n & 0x7F | 0x80)
        n >>= 7
    return bytes(out + bytes([n]))

def i32(n):
    return varint(((n << 1) ^ (n >> 31)) & 0xFFFFFFFF)

def columns(spec):
    cols = []
    for k, c in enumerate(spec.split()):
        name, t = c.split(":")
        name, fid = name.split("@") if "@" in name else (name, (k + 1) * 10)
        cols.append((name, int(fid), t))
    return cols

def encode(t, v):
    if t == "i32": return i32(v)
    if t == "double": return struct.pack("<d", v)
    if t == "string": b = v.encode("utf-8"); return varint(len(b)) + b
    head = bytes([len(v) << 4 | 5]) if len(v) < 15 else b"\xf5" + varint(len(v))
    return head + b"".join(i32(x) for x in v)

def row(cols, vals):
    out, last = bytearray(), 0
    for (_, fid, t), v in zip(cols, vals):
        if v is None: continue
        delta = fid - last
        out += bytes([delta << 4 | TYPES[t]]) if 0 < delta <= 15 else bytes([TYPES[t]]) + i32(fid)
        out += encode(t, v)
        last = fid
    return bytes(out) + b"\0"

def table(cols, rows):
    out = bytearray(b"\xab" + varint(len(rows)) + (b"\x5c" if rows else b""))
    for key, vals in rows.items():
        out += i32(key) + row(cols, vals)
    return bytes(out) + b"\0"

def cell(v):
    return "" if v is None else ", ".join(map(str, v)) if isinstance(v, list) else str(v)

def readme(name, note, cols, rows):
    names = [c[0][0].upper() + c[0][1:] for c in cols]
    out = ["### %sTable (`Config/%sTable.byte`)" % (name, name), "", note, ""]
    if len(cols) > 6:
        out += ["| field | " + " | ".join(map(str, rows)) + " |", "|---" * (len(rows) + 1) + "|"]
        out += ["| %s | %s |" % (n, " | ".join(cell(r[i]) for r in rows.values())) for i, n in enumerate(names)]
    else:
        out += ["| key | " + " | ".join(names) + " |", "|---" * (len(cols) + 1) + "|"]
        out += ["| %s | %s |" % (k, " | ".join(cell(x) for x in r)) for k, r in rows.items()]
    return "\n".join(out) + "\n"

if __name__ == "__main__":
    here = os.path.dirname(os.path.abspath(__file__))
    print("## Config tables\n\nThe tables under `Assets/StreamingAssets/Config` are written by "
          "`python3 Assets/StreamingAssets/Config/build_tables.py`, which holds the rows below as plain data: "
          "change a value there and run it again.\n")
    for name, note, spec, rows in TABLES:
        cols = columns(spec)
        with open(os.path.join(here, name + "Table.byte"), "wb") as f:
            f.write(table(cols, rows))
        print(readme(name, note, cols, rows))
