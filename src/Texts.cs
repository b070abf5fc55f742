/*
 * Holds the game's player-facing text as paired Czech and English tables and hands it out by
 * category and position. Each public accessor reads GameOptions.language on every call. It returns
 * the Czech entry when the value is "CZ" and the English entry for "EN" or any other value, so a
 * language change applies from the next lookup. Callers address entries purely by index, so the
 * two tables of a category must keep the same order. Dictionar is the one lookup keyed by an
 * English item name instead of an index.
 */
using UnityEngine;

/// <summary>
/// Static and never instantiated. Its only state is the private string tables below, which are
/// reached solely through the accessors and never modified after their initializers run.
/// </summary>
public static class Texts
{
    /// <summary>
    /// Czech narrative passages, 21 entries, read only through Story. Story is one-based, so the
    /// first passage is Story(1). Embedded \n and escaped quotes produce line breaks and quoted
    /// dialogue in the displayed text.
    /// </summary>
    static string[] story_CZ = new string[] {
        "Probudíš se, ale nic kolem sebe nepoznáváš, všude šero. Nemůžeš se hýbat. Něco se kolem tebe točí, ale nemůžeš se proti tomu bránit. Jde k tobě nějaký muž v bílém plášti. \n\"Jsem Albert. Zbytek naší skupiny poznáš nahoře...\"\n\"Zbytek? Skupiny?\" \n\"Ano, nech mě objasnit ti situaci. Jistý muž, který si dříve říkal přemožitel smrti, si dnes nechává říkat pán veškeré energie. Nejdříve člověku dal možnost přesunout mysl do robota, který odolává vzduchovým vjemům, takže vlastně nestárne. Říká se jim Cyrcloidi. Také se díky nim podařilo osídlit většinu planet. Nicméně stále potřebují nějaké napájení. Protože nestačily elektrárny, vymyslel způsob, jak si brát energii z hvězd. Slunce, jaké znáš, už dávno neexistuje. Zbyla po něm jen černá koule prachu, železa a kamene. Několik hvězd už bylo takto \"vysáto\". Pán veškeré energie ale zamýšlel něco víc, než jen pomáhat. Do všech Cyrcloidů zabudoval čipy, které zapl a nyní už Cyrcloidy neovládají mysli lidí, ale jen on. Nikdy k tomu nemělo dojít, ale stalo se. Jeden Cyrcloid byl poškozen padajícími kameny a my, kteří jsme odmítli žít jako součást nějakého stroje, jsme si našli úkryt blíže jádru planety, kde ještě trocha tepelné energie zbývá. Zachránili jsme ten Cyrcloid a zjistili jsme, že byla nenávratně poškozena mysl, ale i ovládací čip. Byl jsi 20 let v kómatu a byl jsi jediný vhodný kandidát, který by mohl řídit cyrcloida. My už na povrch nemůžeme, je tam taková zima a tma, že bychom umrzli do několika sekund. Trup Cyrcloidu odolává také zimě, nyní jsi jedniný neovládaný Cyrcloid, který může něco změnit. Pán veškeré energie se schoval někde daleko, nikdo neví kde. Musíš ho najít a zničit, nebo ještě lépe, přimět ho vrátit vše do původního stavu. Aby ses mohl vydat na cestu, budeš muset opustit tuto planetu, ale není to tak jednoduché. Chybí mi věci k postavení vesmírné lodi, která by tě odsud dostala. Zkus najít naši starou laboratoř o 12 pater výše. Je to hned pod povrchem, takže my se tam neodvážíme. Potřebuješ palivovou nádrž a nějaké nářadí. Neztrácej čas, osatatní potkáš cestou nahoru! \"",
        "Albert ti poskládal loď a povedlo se ti vzlétnout. Tvá raketa míří na bývalé obchodní centrum. Albert ti dal tipy na několik dalších. Pokud ještě někdo přežil tam, mohl by ti pomoci, ale měj se na pozoru, obchodník nemusí být vždy spojenec. Tak si aspoň najdi něco, co ti bude k užitku. Zkus najít způsob, jak otevřít trezor.",
        "Po předchozím úspěchu víš, že obchod ti může také zachránit život, ať už v rámci kapacity tvé baterie, tak co se týče štítu. Pokud si myslíš, že ti takové skŕe stačí, jsi na omylu. Ceny se zvedají a ty potřebuješ trénink. Zdokonalovat se. Tak na co ještě čekáš?",
        "Po pánovi veškeré energie není stále ani stopa. Sbíráš zatím jen samé zlato. Třeba ho ještě využiješ...",
        "Tato planeta zvláště přitahuje kovy pokryté karbonitem. Bohužel, tvůj rotor je právě takový druh kovu. Nevydržel. Naštěstí se ti to nestalo jako prvnímu. Najdi dostatečnou náhradu, abys mohl hledat dál.",
        "Měl by sis najít další nádrž, vypadá to, že už ti tato neutáhne delší let mezi planetami.",
        "Rezne ti nářadí. Pokud nechceš někde skončit s rozbitou lodí, najdi si nové nářadí.",
        "Vypadá to, že se na této planetě se vyskytuje Cyrcloid, který má na svém disku data o poloze jeho pána. Zkus Cyrcloida najít a zničit. Ale jemně, ať nepoškodíš pevný disk.",
        "Bohužel se nepovedlo disk zachránit, došlo k sebedestrukci těsně před zničením samotného Cyrcloida. Abys dolétl na delší vzdálenost, pokus se najít nějakou větší palivovou nádrž. Nebo aspoň stejnou k napojení.",
        "Nějaké zprávy říkají o pokladu na této planetě, zkus to prozkoumat. Uvidíš, co najdeš.",
        "Je tu spousta zmrzlých jezer. Pod led se začli schraňovat zdroje energie. Bohužel je začli okupovat červi, kteří chtějí taky žít. Pokud zneškodníš červy, je možné, že získáš nějakého spojence. Červi také dostali tvou loď, musíš se k ní dostat.",
        "Zmrzlá planeta je ideální místo jako zdroj energie, měl bys tu doplnit baterii pro svou loď. Svítí tu dokonce podlední lampa. To stojí za průzkum",
        "Z oběžné dráhy vidíš jen málo, ale takovou obří skupinu Cyrcloidů nemineš. Možná chrání něco důležitého. Nejdřív se musíš dát nejdelším podzemním tunelem...",
        "Dozvěděl ses, že na této planetě jsou ukryté obří mince. Jsou to ve skutečnosti silové desky, které pomáhají odsávat hvězdám jejich energii. Dostaň je!",
        "Jedna z největších galaktických bank. Existuje i větší bohatství na tak malém místě? Ale dávej pozor, při sbírání snadno ztratíš přehled o aktuálním stavu baterie...",
        "Mračna jsou tu neprostupná. I když svítilo slunce, byla tu tma. Nikdo neví, co tato planeta skrývá...",
        "Další možnost si nabrat přátele, podporující tě ve tvé bitvě. Ztratilo se jim 5 vzácných krvavých diamantů. Sesbírej všechny!",
        "\"Kupa zlata v kotli plném nebezpečí\". Tak se této planetě říká, měl bys to prozkoumat a zjistit, co je na tom pravdy.",
        "Nejznámější věž galaxie nabízí různá tajemství. Možná ti taky něco prozradí.",
        "Zdejší neutrální komunita se vzepřela nepříteli. Aby je mohla porazit, potřebují najít své karbonové srdce, zdroj jejich síly. Pokud jim pomůžeš, můžeš získat další spojence.",
        "Poslední místo v tomto systému, kde by pán energie mohl být... Ale co by tu dělal, když už tu žádný zdroj energie nezbyl? Není čas přemýšlet... \nTvá loď byla zničena. Pokud chceš znovu vzlétnout, musíš najít 4 potřebné části pro opravu. "
    };

/// <summary>
/// English counterpart of story_CZ, also 21 entries in the same order. The trailing comma after the
/// last element is legal C# and adds no extra entry. Story falls back to this table for any
/// language other than "CZ".
/// </summary>
static string[] story_EN = new string[] {
        "You woke up in a dark room. You don’t recognize anything. You feel something spinning around you. You don’t know what’s that. Suddenly you see some person going to you. Man in white coat. \n\"My name is Albert. Welcome to our base. The rest of our group is upstairs...\"\n\"The rest of the group?\"\n\"Yes, let me explain you the situation. I’m sure that you knew a man who was called \"The Defeater of the Death\". Now he is known as \"The Lord of all energies\". He found a way to displace human mind into the robotic suit which protects the mind. If the suit is charged this mind is immortal. We call them Cyrcloids. Thanks to them the Lord colonized most of the planets. But the suits still need to charge. And because there are many of the suits they started to take energy from the stars. The Sun that you have known is gone. There is only black orb of dust, iron and stone. Some of the stars are already gone. But the Lord had much bigger plans. He put the chip into every Cyrcloid. Because of the chip the Lord can control all of them. Of course there were some people like me and my group who didn’t want to live inside the machine. These people found a cache close to the heart of the Earth where is still a little of thermal energy. And once we found damaged Cyrcloid. The mind and the chip were destroyed. So we fixed the Cyrcloid. you were in coma for 20 years. You had no chances to wake up. You were a perfect candidate to control Cyrcloid. The ordinary people can’t go on the surface of the Earth. There is so cold that people freeze to death in a few seconds. But Cyrcloid is almost indestructible. You’re only uncontrolled Cyrcloid. The Lord is hidden somewhere far away from here. Find him, compel him to put everything back or destroy him. You have to leave this planet to start your journey. But it’s not easy. You don’t have some stuff to build spaceship. Try to find our old lab on the twelfth floor. It’s close to surface of the Earth so we can’t go there. You need a fuel tank and some tools. Don’t waste time!\"",
        "Albert built you a ship and you successfully took off. You’re going to abandoned shopping center. Albert gave you a few tips about other centers. If anyone survived, he might be able to help you but be careful. Traders can be very dangerous. Look around, you can find something useful. Try to find a way to open safe.",
        "After previous success you know that full charged battery or shield from the store can save your life. But don’t think that this score is enough. Prices rise and you need to train. You need to improve yourself. So, what are you waiting for?",
        "There are no signs of the Lord anywhere. Gold is all you see. Well, maybe you will use it later...",
        "This planet is like a magnet for metal which is covered by carbonitrile. Unfortunately your engine is made from this metal. It didn’t make it. But certainly you’re not the first one to whom it happened. Find adequate subtitute to continue.",
        "You should find another tank to reach longer distances between planets.",
        "Your tool is rusty. If you don’t want to stuck somewhere with broken ship, find a new one.",
        "It looks that there is a Cyrcloid on this planet. He has a data with location of the Lord on his disc. Try to find and destroy that Cyrcloid. But don’t damage the disc.",
        "Unfortunately the disc was broken. Cyrcloid self-destructed. Find bigger fuel tank to reach longer distances. Or find the same to link-up.",
        "You received a message about some treasure on this planet. Try to explore it.",
        "There are many frozen lakes on this planet in which energy sources are. But there are also worms who take this energy for themselves. If you kill these worms there is a possibility that you get allies. Worms also took your ship. You have to get to it.",
        "The frozen planet is a perfect place to charge battery for your ship. There is a lamp under the ice too. Explore it.",
        "You don’t see much from the orbit, but that giant group of Cyrcloids is unmissable. They probably protect something important. At first you have to go to the longest underground tunnel...",
        "You found out that there are a giant coins on this planet. Actually, every coin is a power plate which can take an energy from the stars. Get it!",
        "This place is one of the biggest galactic banks. There is a lot of treasure in a small palce. But be careful, you can easily forget to charge your battery...",
        "This planet is mysterious. Even if Sun is shining, everywhere is darkness because of thick clouds",
        "You have an extra chance to get some allies to help you in battle. They’ve lost 5 rare bloody diamonds. Gather them all!",
        "This planet is called \"A lot of gold in dangerous cauldron\". Explore it and find out the truth.",
        "The most famous tower of the Galaxy is full of secrets. Maybe you can find something.",
        "The local neutral community is defying the enemy. They need the carbon heart to defeat them. The carbon heart is the source of their power. If you help them, you can get new allies.",
        "This is the place where the Lord should be. But there is no energy, so what is he doing here? It’s no time to think… Your ship was damaged. You have to find four necessary stuff to repair to.",
    };
    /// <summary>
    /// Czech menu and dialog labels, 37 entries addressed by zero-based Menu index. The rows group
    /// related labels, but only position counts: Menu(15) is the store label, and indices 0 and 29
    /// both hold the save label. Inserting an entry shifts every later index for all callers in
    /// both languages.
    /// </summary>
    static string[] menus_CZ = new string[] 
    {
        "Uložit", "Napiš jméno", "Nastavení", "Zpět", "Změnit\nhráče", "Výukový level", "Ještě není připraveno!", "Hrát", "Pryč ze hry", "Vyber sebe:", 
        "Pozastaveno", "Vrátit se do hlavního menu", "Vrátit se k výběru levelu", "Vrátit se do hry", "Hrát znovu", "Obchod", "Výukový level", "Příběh...", "Sebevražda", "Příběh", "Úkol", "Odletět sem", "Hrát", 
        "Konec prvního dílu. Pokud chcete pokračovat, zakupte si druhý díl na Google Play! (Druhý díl bude připraven za několik týdnů)", 
        "Je to moc daleko!", "Jeste se vykonava predchozi rozkaz, vyckejte", "Hlasitost", "Použít nižší kvalitu", "Uložit postup pro 2. epizodu",

        "Uložit",
        "Nepodařilo se nalézt server, zkontrolujte, prosím, připojení k internetu",
        "Jméno",
        "Heslo",
        "Uloženo pro pozdější použití",
        "Jméno už je registrováno",
        "Heslo i jméno musí mít alespoň 6 znaků",
        "Ukázat naposledy uložené jméno"
        
    };

    /// <summary>
    /// English menu labels, index-aligned with menus_CZ at 37 entries each. For example, index 4
    /// holds "Change\nPlayer", where the \n splits the label over two lines just as in the Czech
    /// entry.
    /// </summary>
    static string[] menus_EN = new string[] 
    {
        "Save", "Enter Name", "Options", "Back", "Change\nPlayer", "Level tutorial", "It's not ready yet", "Start Game", "Exit Game", "Choose yourself:",
        "Paused", "Return To Main Menu", "Return To Level Select", "Return To Game", "Play Again", "Store", "Learning level", "Story...", "Suicide", "Story", "Objective", "Fly there", "Play",
        "First episode has its end here. Purchase second one with Google Play! (It will be ready in few weeks)",
        "Its To Far!", "Your command didn't stop yet", "Volume", "Use lower quality", "Save progress for 2nd episode", 
        
        "Save",
            "Cannot find server, please check your internet connection",
        "Name",
        "Password",
        "Saved for later use!",
        "This name is already in use",
        "Password and name must have at least 6 characters",
        "Show last used name"
    };

    /// <summary>
    /// Czech status and summary labels for Info, 20 entries. Most end with ": " so a value can
    /// follow directly, and indices 5 and 8 hold the same current-planet text. The tail entries are
    /// fragments that pair around a number: Info(16) + 3 + Info(17) reads "Zabito 3 nepřátel.".
    /// </summary>
    static string[] info_CZ = new string[]
    {
        "Výchozí",
        "Jméno: ", "Maximální vzdálenost: ", "Počet palivových nádrží: ", "Skóre: ", "Aktualní planeta: ", "Hráč: ","Level: ","Aktualní planeta: ", "Životy: ", "Skóre tohoto levelu: ", "Celkové skóre: ", "Level hotov: ",

        "Posbíráno ", " předmětů.", "Nalezeno!", "Zabito ", " nepřátel.", "Získáno ", " z "
       
    };

    /// <summary>
    /// English Info labels, aligned with info_CZ. Entries 18 and 19 ("Gained ", " of ") carry their
    /// own spaces, so "Gained " + 2 + " of " + 5 reads "Gained 2 of 5" with no extra spacing.
    /// </summary>
    static string[] info_EN = new string[]
    {
        "Dummy",
        "Name: ", "Max Flight Distance: ", "Collected Fuel Tanks: ", "Current Score: ", "Current Planet: ", "Player: ","Level: ","Current Planet: ", "Lives: ", "Score In This Level: ", "Sum Score: ", "Done For: ", 

        "Collected ", " stuffs.", "Found!", "Killed ", " enemies", "Gained ", " of "
    };

    /// <summary>
    /// Czech mission objectives, 21 entries read by Goal with a zero-based index, unlike Story.
    /// Score thresholds such as the 400 in entry 1 are only text; nothing in this class checks
    /// them.
    /// </summary>
    static string[] goals_CZ = new string[]
{
        "Posbírej zbylé 2 části lodi",
        "Vydělej aspoň 400 skóre a vrať se ke své lodi. Můžeš navštívit obchod",
        "Vydělej aspoň 500 skóre a opusť planetu",
        "Vydělej aspoň 150 skóre a opusť planetu",
        "Najdi nový motor",
        "Najdi další palivovou nádrž",
        "Najdi si nové nářadí",
        "Najdi a znič nepřátelského Cyrcloida",
        "Najdi palivovou nádrž",
        "Dostaň se pryč z planety",
        "Zabij 5 červů",
        "Vydělej aspoň 150 skóre a vrať se na loď",
        "Projdi tunelem a odhal tajemství Cyrcloidů",
        "Najdi a ukradni 4 silové desky",
        "Vydělej aspoň 300 skóre",
        "Zabij 4 nepřátele",
        "Posbírej 5 krvavých diamantů",
        "Vydělej aspoň 270 skóre a opusť planetu",
        "Najdi další palivovou nádrž",
        "Najdi karbonové srdce",
        "Posbírej 4 součásti pro opravu lodě"
};

    /// <summary>
    /// English objectives in the same order as goals_CZ, 21 entries. The same index therefore gives
    /// the same mission in either language.
    /// </summary>
    static string[] goals_EN = new string[]
    {
        "Collect two parts of ship",
        "Earn at least 400 score and return to your ship. You can visit the store",
        "Earn at least 500 score and leave the planet",
        "Earn at least 150 score and leave the planet",
        "Find a new engine",
        "Find next fuel tank",
        "Find a new tool",
        "Find and destroy the enemy Cyrcloid",
        "Find the fuel tank",
        "Get out of this planet ",
        "Kill 5 worms",
        "Earn at least 150 score and return to your ship",
        "Go through the tunnel and reveal the secret of the Cyrcloids",
        "Find and steel 4 power plates",
        "Earn at least 300 score",
        "Kill 4 enemies",
        "Collect 5 bloody diamonds",
        "Earn at least 270 score and leave the planet",
        "Find next fuel tank",
        "Find the carbon heart",
        "Collect 4 components to repair the ship"
    };

    /// <summary>
    /// Czech shop messages, 17 entries read by Shop. Several are fragments: entry 0 ends in a space
    /// and entry 1 is padded on both sides, so Shop(0) + item + Shop(1) + price reads as one
    /// sentence. Entries 5 to 7 end with a space for the cost that follows.
    /// </summary>
    static string[] shop_CZ = new string[] {
        "Právě jste koupili ", " za ", 
        "Už máte tento objekt.",
        "Popis: ", "Cena: ", 
        "Právě jste si zlepšili rychlost za ", "Právě jste si zlepšili výšku skoku za ", "Právě jste si zlepšili výdrž baterie za ",
        "Rychlost", "Výška skoku", "Výdrž baterie",
        "Zlepšit",
        "Nemáte dost velké skóre, abyste si mohli koupit tento objekt",
        "Koupit", "Zrušit",
        "Nyní máte ", " výstřelů k dispozici."
    };

    /// <summary>
    /// English shop messages aligned with shop_CZ. Entries 8 to 10 name the three upgradeable stats
    /// in the same order as the improvement messages at 5 to 7: speed, jump height, battery.
    /// </summary>
    static string[] shop_EN = new string[] {
        "You've just bought ", " for ", 
        "You already have this object.",
        "Description: ", "Price: ", 
        "You've just improved your speed for ", "You've just improved your jump height for ", "You've just improved your battery life for ",
        "Speed", "Jump height", "Battery life",
        "Improve",
        "You don't have enough score to buy this object", 
        "Buy", "Cancel",
        "You have ", " stacked now."
    };

    /// <summary>
    /// Czech item descriptions for Objects, seven slots in this order: shield, backup battery,
    /// laser, then the blue, green, normal and red colours. Each begins with the item name followed
    /// by a period.
    /// </summary>
    static string[] objects_CZ = new string[] {
        "Štít. Pokud vlastníte štít, nebudete po jednom zásahu nepřítele zabiti. Jen jedno použití. Naplatí pro pád.",
        "Náhradní baterie. Pokud vám dojde energie a skončíte ve tmě, můžete si vyměnit baterii za náhradní. Pouze na jedno použití.",
        "Laser. Můžete s ním trefit nepřítele. Zamiřte s ruční baterkou a střelte tlačítkem pro skok",
        "Modrá. Koupením tohoto objektu si obarvíte Cyrcloida na modrou barvu.",
        "Zelené. Koupením tohoto objektu si obarvíte Cyrcloida na zelenou barvu.",
        "Normalní. Koupením tohoto objektu si obarvíte Cyrcloida na normalní barvu.",
        "Cervené. Koupením tohoto objektu si obarvíte Cyrcloida na červenou barvu."
    };

    /// <summary>
    /// English item descriptions in the same seven-slot order as objects_CZ. The names here differ
    /// from the keys Dictionar accepts, for example "Blue" here versus "Blue Neon" there, because
    /// Objects works by slot and Dictionar by name.
    /// </summary>
    static string[] objects_EN = new string[] {
        "Shield. If you have shield, you will not die after first hit by enemy. Only one use. It doesn't include fall.",
        "Backup Battery. If you are out of energy and you are standing in the dark, you can use this backup. Only one use.",
        "Laser. You can shoot your enemy. Target it with space and shoot with jump key",
        "Blue. Buying of this object will set color of Cyrcloid in game to blue.",
        "Green. Buying of this object will set color of Cyrcloid in game to green.",
        "Normal. Buying of this object will set color of Cyrcloid in game to normal.",
        "Red. Buying of this object will set color of Cyrcloid in game to red.",
    };

    /// <summary>
    /// Czech tutorial hints read by Helps. The first line packs three short hints as indices 0 to
    /// 2, and later entries use \n to break longer hints across lines.
    /// </summary>
    static string[] helps_CZ = new string[] {
        
        "Pro pohyb použijte šipky", "Můžete se zachytit na poslední chvíli okraje, pokud budete padat", "Pokud spadnete moc dolů, sežehne vás Inferno (zkuste si)",
        "Sbíraní mincí a diamantů vám přináší skóre. Skóre vám někdy umožňuje dokončit level, stejně tak nakupovat v obchodě",
        "Sebraním srdce se vám přičte jeden život. Na začátku každého levelu máte 3 životy",
        "Červa můžete zabít přesným skokem na záda. Jeho zabitím získávate skóre",
        "Laser vás může zabít stejně rychle jako červ. Některé střílny se dají deaktiovavat nějakým tlačítkem",
        "Někdy je cílem mise něco jiného, než nasbírání potřebného množství skóre. Například sbírání částí lodi. Proto byste měli číst cíl na začátku mise",
        "Sbíráním palivových nádrží budete mít možnost provádět delší přelety mezi planetami",
        "Průchodem tímto tunelem vám bude vestavěna baterie a budete v reálnější simulaci opravdového světa",
        "Můžete si však baterii dobíjet na stanicích vypadajicích takto. Pokud jste si v obchodě zakoupili náhradní baterii\n Baterie slouží také jako checkpoint.",
        "Jako poslední záchranu, pokud všechny baterie došly, můžete použít ruční svítilnu. Svítilnou můžete otáčet. Během tohoto svícení se nemůžete hýbat.",
        "Pokud jste si koupili laser, můžete zamířit svítilnou a vystřelit. Pokud jste červa minuli, můžete si funkci obnovit přechodem přes hlaveň vpravo.",
        "Tímto se dostanete pryč z planety. Hurá do hry a přeji hodně úspěchu! ",
        "Jednosměrným teleportem se dostanete na různá místa nebo z nějaké nepříjemné situace.",
        "Jak můžete vidět v pravém horním rohu obrazovky, dochazí vam baterka. Čím slabší baterie, tím máte menší světelný rozhled. Pokud klesne k nule, neuvidíte téměř nic. \n "
    };

    /// <summary>
    /// English tutorial hints for Helps, starting at index 0 with the same three short hints as the
    /// Czech table.
    /// </summary>
    static string[] helps_EN = new string[] {
        
        "Use arrows for moving", "You can grab the edge before you absolutely fall", "If you fall to low, you will die",
        "Collecting of coins and diamonds will give you score. It can be used to buy some staffs in the shop",
        "Heart will give extra life. On every level startup, your lives will be reset to 3",
        "Worm can be killed by exact jump on his upper center. Kill him for better score",
        "Be aware of laser. Some turrets can be deactivated by some button",
        "Sometimes, the goal is something else then collection score. For example completing a ship. That's why you should read the goal on start of mission",
        "By collecting of fuel tanks, you will be able to do longer jumps between planets",
        "By passing this tunnel will be built the battery inside you, you will be in more realistic simulation of the real world",
        "As you can see in upper right corner of screen, you're running out of battery. If it is weaker, you will see less. If it is zero, you will see nothing. \n You can recharge battery at energy stations like this \nBattery has checkpoint function (if you are not out of lives)",
        "HUPS! \nSomething crashed! As last help, you can use your handlight. You cannot move during lighting",
        "If you've bought laser in shop, you can use it by switching on a handlight, aiming and firing it. If you've missed the worm, you can recharge laser by going to Barrel object on the right.",
        "This is your way from the planet. Enjoy the game, good luck!",
        "You can use one-way teleport to get to some places or to get out of unpleasant situation"
    };



    /// <summary>
    /// Returns a story passage for a one-based index, so valid values run 1 to 21 and Story(1)
    /// reads element 0. Zero, negative or larger values throw IndexOutOfRangeException rather than
    /// returning a default.
    /// </summary>
    static public string Story(int index)
    {
        // Switches on the language string directly. A null value matches no case and falls to
        // default, so a null or unknown code still yields English text.
        switch (GameOptions.language)
        {
            case "CZ": return story_CZ[index - 1];
            case "EN": return story_EN[index - 1];
            // The default arm repeats the EN arm, so an unrecognised language code never fails
            // here; only a bad index can throw.
            default:   return story_EN[index - 1];
        }
    }

    /// <summary>
    /// Zero-based lookup into the 37 menu labels, valid 0 to 36. Indices 0 and 29 both return the
    /// save label, and any index outside the range throws.
    /// </summary>
    static public string Menu(int index)
    {
        switch (GameOptions.language)
        {
            case "CZ": return menus_CZ[index];
            case "EN": return menus_EN[index];
            default:   return menus_EN[index];
        }
    }

    /// <summary>
    /// Zero-based lookup into the 20 info labels, valid 0 to 19. The returned string is often a
    /// fragment with leading or trailing spaces and is returned untrimmed.
    /// </summary>
    static public string Info(int index)
    {
        switch (GameOptions.language)
        {
            case "CZ": return info_CZ[index];
            case "EN": return info_EN[index];
            default:   return info_EN[index];
        }
    }

    /// <summary>
    /// Zero-based, unlike Story: Goal(0) is the first objective. To reach the same position as
    /// Story(n), pass n - 1. Valid values are 0 to 20.
    /// </summary>
    static public string Goal(int index)
    {
        switch (GameOptions.language)
        {
            case "CZ": return goals_CZ[index];
            case "EN": return goals_EN[index];
            default:   return goals_EN[index];
        }
    }

    /// <summary>
    /// Zero-based lookup into the 17 shop messages. The result is not trimmed, so fragments keep
    /// the spaces they need when concatenated.
    /// </summary>
    static public string Shop(int index)
    {
        switch (GameOptions.language)
        {
            case "CZ": return shop_CZ[index];
            case "EN": return shop_EN[index];
            default:   return shop_EN[index];
        }
    }

    /// <summary>
    /// Returns an item description for slots 0 to 6. The slot number, not an item name, selects the
    /// text, unlike Dictionar.
    /// </summary>
    static public string Objects(int index)
    {
        switch (GameOptions.language)
        {
            case "CZ": return objects_CZ[index];
            case "EN": return objects_EN[index];
            default:   return objects_EN[index];
        }
    }

    /// <summary>
    /// Zero-based hint lookup using the same language switch. An index past the end of the selected
    /// table throws IndexOutOfRangeException.
    /// </summary>
    static public string Helps(int index)
    {
        switch (GameOptions.language)
        {
            case "CZ": return helps_CZ[index];
            case "EN": return helps_EN[index];
            default:   return helps_EN[index];
        }
    }

    /// <summary>
    /// Translates an English item name, matched exactly and case-sensitively, into the display name
    /// for the current language. Under "CZ" six keys return Czech text; in any other language they
    /// return the input unchanged. "Laser" comes back as is in every language. Any other string,
    /// including null, matches no case and yields string.Empty.
    /// </summary>
    public static string Dictionar(string eng)
    {
        switch (eng)
        {
            case "Backup Battery":
                    // Example: Dictionar("Backup Battery") gives "Záložní baterii" under CZ and
                    // "Backup Battery" under EN or any other code.
                    if (GameOptions.language == "CZ") { return "Záložní baterii";   } else { return eng; }
            case "Blue Neon":
                if (GameOptions.language == "CZ") { return "Modrý neon"; }  else { return eng; }
            case "Green Neon":
                if (GameOptions.language == "CZ") { return "Zelený neon"; }  else { return eng; }
            case "Normal Neon":
                if (GameOptions.language == "CZ") { return "Základní neon"; }  else { return eng; }
            case "Red Neon":
                if (GameOptions.language == "CZ") { return "Červený neon"; }  else { return eng; }
            // Same text in both languages, so no language check is made.
            case "Laser": return eng;
            case "Shield":
                if (GameOptions.language == "CZ") { return "Štít"; }  else { return eng; }
        }
        // Reached only when no case matched. An unknown name therefore yields an empty string even
        // in English, instead of echoing the input.
        return string.Empty;
    }
}
