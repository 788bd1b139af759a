using System;
using System.Reflection.Metadata;

namespace ELDEVO.String
{
    public class Textos
    {
        /// <summary>
        /// Culture code read by every text method. It starts empty, which selects the Spanish
        /// default branch everywhere, and as a mutable public static field any code can switch the
        /// language for all later calls.
        /// </summary>
        public static string Idioma = "";

        /// <summary>
        /// Returns a one-sentence description of the Via Crucis in the default branch; the five
        /// listed cultures get short fixed phrases instead of a translation of it.
        /// </summary>
        public static string TextoNovena()
        {
            // A string switch compares with ordinal, case-sensitive equality, so "en-us" or plain
            // "en" do not match "en-US" and fall through to the Spanish text; a null Idioma also
            // reaches the default branch.
            switch (Idioma)
            {
                // Across this class the recognized codes are en-US, pt-BR, it-IT, fr-FR and de-DE,
                // plus pt-PT in Privacidad, TerminosUso and Footer; Footer has no pt-BR case.
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                // The default branch doubles as the Spanish text, so there is no explicit Spanish
                // code such as "es-ES" and every unlisted culture reads Spanish.
                default:
                    return "Él Viacrucis es la meditación de los momentos y sufrimientos vividos por Jesús desde que fue hecho prisionero hasta su muerte en la cruz y posterior resurrección.";
            }
        }

        /// <summary>
        /// Returns guidance on ways to pray the Via Crucis as numbered paragraphs, ending with the
        /// customary phrase said at the start of each station.
        /// </summary>
        public static string ComoRezarTexto()
        {
            switch (Idioma)
            {
                // These listed cases return the same short phrases as TextoNovena, not
                // instructions; only the default branch carries the guidance text.
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    // Each numbered item is followed by a CRLF pair, giving a blank line between
                    // items in a multi-line label; the final literal adds only trailing spaces.
                    return "El ViaCrucis se puede rezar de varias formas: \r\n\r\n" +
                            "1. En grupo recorriendo juntos las estaciones ya señaladas en una forma de meditación casi escenificada incluyendo cantos y oraciones.\r\n\r\n" +
                            "2. En una iglesia donde sólo un grupo de fieles se mueve de estación en estación llevando una cruz mientras los demás presentes siguen, desde sus lugares, el recorrido, dirigiendo su mirada hacia cada estación. \r\n\r\n" +
                            "3. Se puede rezar de forma individual utilizando alguna guía o ésta aplicación para ir meditando y dialogando con Cristo y con María Santísima a lo largo del recorrido. \r\n\r\n" +
                            "4. Con nuestra aplicación se puede hacer de 2 formas: Escuchando el audio mientras meditas o leyendolos textos directamente desde tu celular.  \r\n\r\n" +
                            "Al inicio de cada estación se suele decir la frase: “te adoramos, oh Cristo, y te bendecimos, porque por tu santa cruz redimiste al mundo”.\r\n\r\n" +
                            "                            ";
            }
        }

        /// <summary>
        /// Returns a short history of the Via Crucis that quotes the Catechism; only the default
        /// branch carries the full text.
        /// </summary>
        public static string Historia()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    // The + operator joins literals with nothing between them, so a sentence
                    // running across two literals needs its own trailing or leading space, or the
                    // last word of one piece runs into the first word of the next.
                    return "Es una costumbre que sirve para recordar el misterio pascual de Cristo y, en definitiva, es una catequesis viviente. \r\n\r\n" +
                "Desde muy antiguo, los cristianos han sentido este deseo de representar y hacer viva la Pasión del Señor; así fue como nació el ViaCrucis (“camino de la cruz”) en Jerusalén, " +
                "una forma de oración en la que se recorría el itinerario que siguió Jesucristo desde el cuartel de Pilatos hasta el Calvario y el Sepulcro, deteniéndose a rezar en algunos puntos" +
                " o “estaciones” señalados con una cruz y adornados con representaciones que explicaban lo que sucedió en cada una de ellas. \r\n\r\n" +
                "Se acompañaba a Jesucristo en su Pasión de forma física caminando por donde Él caminó, y de forma espiritual con la oración contemplativa en diálogo con Dios. \r\n\r\n" +
                "El Catecismo de la Iglesia Católica en el número 2669 nos dice: “La oración cristiana practica el Viacrucis siguiendo al Salvador. Las estaciones desde el Pretorio, al Gólgota y al Sepulcro jalonan el " +
                "recorrido de Jesús que con su Santa Cruz nos redimió”. Este es el sentido del ViaCrucis, seguir a Jesucristo en su camino hasta la cruz.\r\n";
            }
        }

        /// <summary>
        /// Returns an account of a novice's reported revelations followed by fourteen numbered
        /// promises to devotees of the Via Crucis, each promise separated by a CRLF pair.
        /// </summary>
        public static string Promesas()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    // The heading ends with CRLF, spaces and CRLF, so the blank line after it
                    // holds spaces; the list closes with a CRLF pair, two spaces and an empty
                    // literal.
                    return "Promesas para los devotos del ViaCrucis:\r\n      \r\n" +
                "Estanislao, joven español, ingresó a la vida religiosa como novicio de los “Hermanos de las escuelas cristianas” en España, este joven tomó los " +
                "votos que son: el cumplimiento de los reglamentos, avanzar en la perfección cristiana; y alcanzar el amor puro.\r\n\r\n" +
                "En el mes de octubre de 1926, este hermano se ofreció a Jesús por medio de María Santísima. Poco después de haber hecho esta donación heroica de sí mismo, el joven religioso enfermó y meses" +
                " después, murió en marzo de 1927.\r\n\r\n" +
                "Según el maestro de novicios, Estanislao era un alma escogida de Dios que recibía mensajes del cielo. Sus confesores y teólogos reconocieron estos hechos sobrenaturales como actos insignes." +
                "Su director espiritual le había ordenado escribir todas las promesas transmitidas por Nuestro Señor, entre otras las relacionadas con los devotos del Viacrucis:\r\n\r\n" +
                "1.- Yo concederé todo cuanto se me pidiere con fe, durante el rezo del ViaCrucis.\r\n\r\n" +
                "2.- Yo prometo la vida eterna a los que, de vez en cuando, se aplican a rezar el ViaCrucis.\r\n\r\n" +
                "3.- Durante la vida, yo les acompañaré en todo lugar y tendrán Mi ayuda especial en la hora de la muerte.\r\n\r\n" +
                "4.- Aunque tengan más pecados que las hojas de las hierbas que crece en los campos, y más que los granos de arena en el mar, todos serán borrados por medio de esta " +
                "devoción al ViaCrucis. (Nota: Esta devoción no elimina la obligación de confesar los pecados mortales. Se debe confesar antes de recibir la Santa Comunión.)\r\n\r\n" +
                "5.- Los que acostumbran rezar el via crucis frecuentemente, gozarán de una gloria extraordinaria en el cielo.\r\n\r\n" +
                "6.- Después de la muerte, si estos devotos llegasen al purgatorio, Yo los libraré de ese lugar de expiación, el primer martes o viernes después de morir. \r\n\r\n" +
                "7.- Yo bendeciré a estas almas cada vez que rezan el Via Crucis; y mi bendición les acompañará en \r\ntodas partes de la tierra. Después de la muerte, " +
                "gozarán de esta bendición en el Cielo, por toda la eternidad.\r\n\r\n" +
                "8.- A la hora de la muerte, no permitiré que sean sujetos a la tentación del demonio. Al espíritu maligno le despojaré de todo poder sobre estas almas. Así podrán reposar tranquilamente en mis brazos.\r\n\r\n" +
                "9.- Si rezan con verdadero amor, serán altamente premiados. Es decir, convertiré a cada una de estas almas en Copón viviente, donde me complaceré en derramar mi gracia.\r\n\r\n" +
                "10.- Fijaré la mirada de mis ojos sobre aquellas almas que rezan el via crucis con frecuencia y Mis Manos estarán siempre abiertas para protegerlas.\r\n\r\n" +
                "11.- Así como yo fui clavado en la cruz, igualmente estaré siempre muy unido a los que me honran, con el rezo frecuente del via crucis.\r\n\r\n" +
                "12.- Los devotos del via Crucis nunca se separarán de mí porque Yo les daré la gracia de jamás cometer un pecado mortal.\r\n\r\n" +
                "13.- En la hora de la muerte, Yo les consolaré con mi presencia, e iremos juntos al cielo. La muerte será dulce para todos los que Me han honrado durante la vida con el rezo del ViaCrucis.\r\n\r\n" +
                "14.- Para estos devotos del viacrucis, Mi alma será un escudo de protección que siempre les prestará auxilio cuando recurran a Mí.\r\n\r\n  " +
                "";
            }
        }

        /// <summary>
        /// Returns the "Alma de Cristo" prayer as a single paragraph with no line breaks, leaving
        /// any wrapping to the control that displays it.
        /// </summary>
        public static string AlmaDeCristo()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    return "Alma de Cristo santifícame. Cuerpo de Cristo sálvame. Sangre de Cristo embriágame. Agua del costado de Cristo lávame. Pasión de Cristo confórtame. Oh mi buen Jesús óyeme. Dentro de tus llagas escóndeme. No permitas que me aparte de Ti. Del enemigo malo defiéndeme. A la hora de la muerte llámame, mándame ir a Ti, para que con tus ángeles y santos te alabe y te bendiga, por los siglos de los siglos. Amén.";
            }
        }

        public static string EstacionesVidalTexto()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    // Verse lines end in a space plus CRLF and stanzas close with a CRLF pair, so
                    // the text shows one verse per line with a blank line between stanzas; the
                    // final line has no trailing space.
                    return "Del compositor: Gonzalo Vidal\r\n\r\n" +
                "Colombiano creador de las famosas Estaciones del Viacrucis, sobre un texto del padre jesuita Tomás de Villarraga que se cantan indefectiblemente en la Semana Santa Colombiana." +
                "\r\n\r\n" +
                "I \r\n\r\n" +
                "Por mí, Señor, inclinas \r\n" +
                "el cuello a la sentencia; \r\n" +
                "que a tanto la clemencia \r\n" +
                "pudo llegar de Dios. \r\n" +
                "Oye el pregón –¡Oh Madre!– \r\n" +
                "llevado por el viento, \r\n" +
                "y al doloroso acento \r\n" +
                "ven del Amado en pos. \r\n\r\n" +
                "II \r\n\r\n" +
                "Esconde, justo Padre, \r\n" +
                "la espada de tu ira, \r\n" +
                "y al monte humilde mira \r\n" +
                "subir el dulce bien. \r\n" +
                "Y tú, Señora, gimes \r\n" +
                "cual tórtola inocente; \r\n" +
                "que tu gemir, clemente, \r\n" +
                "le amansará también. \r\n\r\n" +
                "III \r\n\r\n" +
                "¡Oh, pecador ingrato!, \r\n" +
                "ve a tu Dios caído; \r\n" +
                "ven a llorar, herido \r\n" +
                "de contrición aquí. \r\n" +
                "Levántame a tus brazos, \r\n" +
                "oh bondadoso Padre; \r\n" +
                "ve, de la Tierra madre, \r\n" +
                "llanto correr por mí. \r\n\r\n" +
                "IV \r\n\r\n" +
                "Cercadla, Serafines; \r\n" +
                "no acabe en desaliento, \r\n" +
                "no muera en el tormento \r\n" +
                "la rosa virginal. \r\n" +
                "Oh acero riguroso, \r\n" +
                "deja su pecho amante; \r\n" +
                "vuélvete a mí, cortante, \r\n" +
                "que soy el criminal. \r\n\r\n" +

                "V \r\n\r\n" +
                "Toma la cruz preciosa, \r\n" +
                "me está el deber clamando, \r\n" +
                "tan generoso cuando \r\n" +
                "delante va el Señor. \r\n" +
                "Voy a seguir, constante, \r\n" +
                "las huellas de mi dueño; \r\n" +
                "manténgame el empeño, \r\n" +
                "Señora, tu favor. \r\n\r\n" +
                "VI \r\n\r\n" +
                "Tu imagen, Padre mío, \r\n" +
                "ensangrentada y viva; \r\n" +
                "mi corazón reciba \r\n" +
                "sellado con la fe. \r\n" +
                "Oh Reina, de tu mano \r\n" +
                "imprímela en mi alma, \r\n" +
                "y a la gloriosa palma, \r\n" +
                "contigo subiré. \r\n\r\n" +
                "VII \r\n\r\n" +
                "Yace el divino dueño, \r\n" +
                "segunda vez postrado; \r\n" +
                "deteste yo el pecado, \r\n" +
                "deshecho en contrición. \r\n" +
                "Oh Virgen, pide amante \r\n" +
                "que borre tanta ofensa \r\n" +
                "misericordia inmensa, \r\n" +
                "pródiga de perdón. \r\n\r\n" +

                "VIII \r\n\r\n" +
                "Matronas doloridas \r\n" +
                "que al justo lamentáis, \r\n" +
                "¿Por qué, si os lastimáis, \r\n" +
                "la causa no llorar? \r\n" +
                "Y, pues, la cruz le dimos \r\n" +
                "todos los delincuentes \r\n" +
                "¡Broten los ojos fuentes \r\n" +
                "de angustia y de pesar! \r\n\r\n" +
                "IX \r\n\r\n" +
                "Al suelo, derribado, \r\n" +
                "tercera vez el Fuerte \r\n" +
                "nos alza de la muerte \r\n" +
                "a la inmortal salud. \r\n" +
                "Mortales: ¿Qué otro exceso \r\n" +
                "pedimos de clemencia? \r\n" +
                "¡No más indiferencia! \r\n" +
                "¡No más ingratitud! \r\n\r\n" +

                "X \r\n\r\n" +
                "Tu bañas, Rey de gloria, \r\n" +
                "los cielos en dulzura \r\n" +
                "¿Quién te afligió, hermosura, \r\n" +
                "dándote amarga hiel? \r\n" +
                "Retorno a tal fineza \r\n" +
                "la gratitud pedía… \r\n" +
                "¡Cese ya, Madre mía, \r\n" +
                "de ser mi pecho infiel! \r\n\r\n" +
                "XI \r\n\r\n" +
                "El manantial divino \r\n" +
                "de sangre está corriendo. \r\n" +
                "Ven, pecador gimiendo, \r\n" +
                "ven a lavarte aquí. \r\n" +
                "Misericordia imploro, \r\n" +
                "al pie del leño santo; \r\n" +
                "Virgen, mi ruego y llanto, \r\n" +
                "acepte Dios, por tí. \r\n\r\n" +

                "XII \r\n\r\n" +
                "Muere la vida nuestra \r\n" +
                "pendiente del madero, \r\n" +
                "Y yo ¿cómo no muero \r\n" +
                "de amor o de dolor? \r\n" +
                "Ay, casi no respira \r\n" +
                "la triste Madre yerta. \r\n" +
                "Del cielo abrir la puerta \r\n" +
                "bien puedes ya, Señor. \r\n\r\n" +
                "XIII \r\n\r\n" +
                "Dispón, Señora, el pecho \r\n" +
                "para mayor tormento. \r\n" +
                "La víctima sangrienta \r\n" +
                "viene a tus brazos ya. \r\n" +
                "Con su preciosa sangre \r\n" +
                "juntas materno llanto. \r\n" +
                "¿Quién, Madre, tu quebranto \r\n" +
                "sin lágrimas verá? \r\n\r\n" +

                "XIV \r\n\r\n" +
                "Al rey de las virtudes \r\n" +
                "pesada losa encierra; \r\n" +
                "pero, feliz, la tierra \r\n" +
                "ya canta salvación. \r\n" +
                "Sufre un momento, Madre, \r\n" +
                "la ausencia del amado; \r\n" +
                "presto de ti, abrazado, \r\n" +
                "tendrasle al corazón.\r\n\r\n";

            }
        }

        /// <summary>
        /// Returns an act of contrition as one paragraph; the default text ends with two spaces
        /// after the closing word.
        /// </summary>
        public static string Contricion()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    return "Jesús, mi señor y mi redentor, Yo me arrepiento de todos los pecados que he cometido hasta hoy, y me pesa de todo corazón porque con ellos he ofendido a un Dios tan bueno. Propongo firmemente no volver a pecar y confío en tu infinita misericordia. Me has de conceder el perdón de mis culpas y me has de llevar a la vida eterna, Amén.  ";
            }
        }

        /// <summary>
        /// Returns the acclamation said at the start of each station, split into its two halves by
        /// a CRLF pair in the default text.
        /// </summary>
        public static string TeAdoramos()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    return "Te adoramos, oh Cristo, y Te bendecimos. \r\n\r\nPorque por tu Santa Cruz redimiste al mundo.";
            }
        }

        /// <summary>
        /// Returns a short title rather than prayer text; in the default branch it is the name of
        /// the devotion itself.
        /// </summary>
        public static string Recemos()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    return "El Santo Viacrucis";
            }
        }

        /// <summary>
        /// Returns a heading whose default value names the closing prayers; like the other titles
        /// it carries no line breaks.
        /// </summary>
        public static string OracionesFinales()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    return "Oraciones Finales";
            }
        }

        /// <summary>
        /// Returns the first closing prayer, asking for lasting gratitude for the Passion, as one
        /// unbroken paragraph.
        /// </summary>
        public static string OracionFinal1()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    return "Te suplico, Señor, que me concedas, por intercesión de tu Madre la Virgen, que cada vez que medite tu Pasión, quede grabado en mí con marca de actualidad constante, lo que Tú has hecho por mí y tus constantes beneficios. Haz, Señor, que me acompañe, durante toda mi vida, un agradecimiento inmenso a tu Bondad. Amén.";
            }
        }

        /// <summary>
        /// Returns the second closing prayer, addressed to Our Lady of Sorrows, as one unbroken
        /// paragraph.
        /// </summary>
        public static string OracionFinal2()
        {
            switch (Idioma)
            {
                case "en-US":
                    return "Today is ";
                case "pt-BR":
                    return "Hoje é ";
                case "it-IT":
                    return "Oggi è ";
                case "fr-FR":
                    return "Aujourd'hui c'est ";
                case "de-DE":
                    return "Heute ist ";
                default:
                    return "Virgen Santísima de los Dolores, mírame cargando la cruz de mi sufrimiento; acompáñame como acompañaste a tu Hijo Jesús en el camino del Calvario; eres mi Madre y te necesito. Ayúdame a sufrir con amor y esperanza para que mi dolor sea dolor redentor que en las manos de Dios se convierta en un gran bien para la salvación de las almas. Amén.";
            }
        }

        /// <summary>
        /// Unlike the prayer texts, every listed case here has its own translated body. Portuguese
        /// is matched on "pt-BR", as in the prayer methods, and also on "pt-PT" here and in
        /// TerminosUso.
        /// </summary>
        public static string Privacidad()
        {

            // Returns a short notice that the app is free and keeps data on the phone. The en-US,
            // Portuguese, it-IT and Spanish bodies begin with a CRLF while fr-FR and de-DE do not,
            // so their first paragraph sits one line higher.
            switch (Idioma)
            {
                case "en-US":
                    return "\r\nAPP completely free for your convenience. \r\n\r\n" +
                                    "This App will not save or use sends data to our company. \r\n\r\n" +
                                    "Your details will be in your phone only and does not sync with any database online. Just some information will change when a new update is in the Store.\r\n\r\n";
                // Stacked case labels share one body; C# allows this because the first label has
                // no statements of its own, so both codes return the Portuguese text.
                case "pt-BR":
                case "pt-PT":
                    return "\r\nAPP completamente livre para sua conveniência. \r\n\r\n" +
                                    "Este aplicativo não irá salvar ou uso envia dados para nossa empresa. \r\n\r\n" +
                                    "Os seus dados estarão em seu telefone e não apenas sincronizar com qualquer banco de dados online. Apenas algumas informações vai mudar quando uma nova atualização está na Store.\r\n\r\n";
                case "it-IT":
                    return "\r\nAPP completamente gratuito per la vostra convenienza.\r\n\r\n" +
                             "Questa applicazione non salverà o l'uso invia i dati alla nostra azienda.\r\n\r\n" +
                             "I vostri dati saranno nel telefono solo e non la sincronizzazione con qualsiasi database online. Solo qualche informazione cambierà quando un nuovo aggiornamento in Store.\r\n\r\n";
                case "fr-FR":
                    return "APP entièrement gratuit pour votre commodité.\r\n\r\n" +
                "Ce soft ne sera pas enregistré ou utilisation envoie des données à notre société.\r\n\r\n" +
                "Vos coordonnées seront dans votre téléphone uniquement et ne se synchronise pas avec toute base de données en ligne. Juste quelques informations vont changer lorsqu'une nouvelle mise à jour se trouve dans le Store.\r\n";
                case "de-DE":
                    return "APP kostenlos zur Verfügung.\r\n\r\n" +
                                 "Diese App wird nicht gespeichert oder Verwendung sendet Daten an unser Unternehmen.\r\n\r\n" +
                                 "Ihre Daten werden in Ihrem Telefon nur und wird nicht mit jeder Datenbank online synchronisiert. Nur ein paar Informationen ändern, wenn ein neues Update im Speicher ist.\r\n";
                // The default branch is the Spanish notice; a code such as "pt-pt" in lower case
                // lands here, not on the Portuguese case.
                default:
                    return "\r\nAPP completamente GRATIS para su comodidad.\r\n\r\n" +
                "Ésta APP no guarda ni envía datos para uso de nuestra compañía.\r\n\r\n" +
                "Tus datos solo estarán en tu teléfono y no tiene sincronización con ninguna base de datos en internet. Solo se cambiará alguna información cuando se encuentre una nueva actualización en la tienda.  \r\n\r\n";
            }

        }

        /// <summary>
        /// Returns terms of use asking users to share the app, send suggestions and rate it in the
        /// store, matched against the same six culture codes as Privacidad.
        /// </summary>
        public static string TerminosUso()
        {
            switch (Idioma)
            {
                case "en-US":
                    // The en-US body ends with three CRLFs where the other bodies end with two,
                    // leaving one extra blank line after it.
                    return "\r\nThis APP has evangelistic purposes, use it freely and share it with your family and friends. \r\n\r\n" +
                                    "Make your suggestions for this APP, write to the support email with suggestions or changes. \r\n\r\n" +
                                    "It is very important to us your rate and comment on windows store, this helps us improve and create more and better applications. \r\n\r\n" +
                                    "I appreciate your corrections in the translation of this application. Thank you very much.\r\n\r\n\r\n";
                case "pt-BR":
                case "pt-PT":
                    return "\r\nEste app fins evangelísticos, usá-lo livremente e compartilhar com sua família e amigos. \r\n\r\n" +
                                "Faça suas sugestões para este APP, escreva para o e-mail de apoio com sugestões ou alterações. \r\n\r\n" +
                                "É muito importante para nós a sua taxa e comentar sobre vitrines, isso nos ajuda a melhorar e criar mais e melhores aplicações. \r\n\r\n" +
                                "Agradeço suas correções na tradução desta aplicação. Muito obrigado !\r\n\r\n";
                case "it-IT":
                    return "\r\nQuesta applicazione ha fini di evangelizzazione, usarlo liberamente e condividere con la famiglia e gli amici. \r\n\r\n" +
                                "Crea il tuo suggerimento per questa APP, scrivete alla mail di supporto con suggerimenti o modifiche. \r\n\r\n" +
                                "E 'molto importante per noi la vostra votare e commentare sul vetrine dei negozi, questo aiuta a migliorare e creare nuovi e migliori applicazioni. \r\n\r\n" +
                                "Apprezzo le correzioni nella traduzione di questa applicazione. Grazie mille !\r\n\r\n";
                // As in Privacidad, the fr-FR and de-DE bodies omit the leading CRLF that the
                // other bodies start with.
                case "fr-FR":
                    return "Ce soft a des fins évangélisation, utilisez-le librement et partager avec votre famille et vos amis.\r\n\r\n" +
                                "Faire vos suggestions pour cette APP, écrivez à l'email de soutien avec des suggestions ou des modifications.\r\n\r\n" +
                                "Il est très important pour nous votre taux et commentaire sur windows store, cela nous aide à améliorer et à créer des applications plus et mieux.\r\n\r\n" +
                                "J'apprécie vos corrections dans la traduction de cette demande. Merci beaucoup.\r\n\r\n";
                case "de-DE":
                    return "Diese APP hat evangelistischen Zwecke können Sie es frei und teilen Sie sie mit Ihrer Familie und Freunden.\r\n\r\n" +
                            "Machen Sie Ihre Anregungen für diese APP zu, schreiben Sie an die Unterstützung per e-Mail mit Anregungen oder Änderungen.\r\n\r\n" +
                            "Es ist sehr wichtig für uns Ihre bewerten und kommentieren auf Windows-Lager, das hilft uns zu verbessern und mehr und bessere Anwendungen zu erstellen.\r\n\r\n" +
                            "Ich schätze Ihre Korrekturen in der Übersetzung dieser Anwendung. Vielen Dank.\r\n\r\n";
                // Each of the six bodies is a full text of its own, so a change to the wording has
                // to be repeated in every branch.
                default:
                    return "\r\nÉsta APP tiene fines evangelizadores, úsala libremente y compártela con tu familia y amigos. \r\n\r\n" +
                                "Siéntase en libertad de hacernos sus sugerencias para esta APP, Escríbanos al correo de soporte con sus aportes o modificaciones.\r\n\r\n" +
                                "Es muy importante para nosotros tu calificación y tus comentarios en la tienda de Windows, ésto nos ayuda a mejorar y a hacer mas y mejores aplicaciones. \r\n\r\n" +
                                "Califica a Conciencia. MUCHAS GRACIAS !\r\n\r\n";
            }
        }

        public static string Footer()
        {
            // The start year is kept as text and compared with the current year's text, not as
            // numbers.
            string a = "2018";
            // The current year comes from the device's local clock, and it is read again when the
            // string is built.
            int b = System.DateTime.Now.Year;
            // If the current year C differs from the start year S, a becomes "S - " and the footer
            // shows "S - C"; in year S itself a becomes empty, so the year appears once. Because
            // the check is on text, a clock set before S still gives a range, with the later year
            // first.
            if (b.ToString() != a)
                a = a + " - ";
            else
                a = "";
            // pt-PT is listed here but pt-BR is not; either way the default branch yields the same
            // text.
            switch (Idioma)
            {
                case "en-US":
                    return "ValdaVo.com - © " + a + System.DateTime.Now.Year.ToString();
                case "pt-PT":
                    return "ValdaVo.com - © " + a + System.DateTime.Now.Year.ToString();
                case "it-IT":
                    return "ValdaVo.com - © " + a + System.DateTime.Now.Year.ToString();
                case "fr-FR":
                    return "ValdaVo.com - © " + a + System.DateTime.Now.Year.ToString();
                case "de-DE":
                    return "ValdaVo.com - © " + a + System.DateTime.Now.Year.ToString();
                default:
                    return "ValdaVo.com - © " + a + System.DateTime.Now.Year.ToString();
            }
        }
    }



}
