/*
 * Holds the app's whole question bank and the rated flag as static state read by DataManager,
 * RateApp and the pages. There are four topics, Geography, People, Science and Entertainment, with
 * 55 QuestionModel entries in all. Each Context carries the answer choices as a RADIO markup
 * string. IsComplete starts false on every question and becomes true through LoadData or other
 * callers setting it. Saved progress is keyed by topic ID plus question Id, so those numbers act
 * as a persisted contract. The questions are not loaded from a file: editing this list literal is
 * how content is added or changed.
 */
using System.Collections.Generic;
using Quavetia.Models;

namespace Quavetia
{
    /// <summary>
    /// Because the class is static, the field initializers run once at type initialization and
    /// every reader shares the same TopicModel and QuestionModel instances. Setting IsComplete on
    /// one object is therefore visible to Save, to RateApp's count and to any page showing
    /// progress, with no copying or refresh step between them.
    /// </summary>
    public static class StaticContainer
    {
        /// <summary>
        /// Stays false until LoadData reads the IsRated property or RateApp sets it after the user
        /// accepts. RateApp checks it before counting progress, and Save writes it back alongside
        /// the progress string, so both must agree to keep the prompt from reappearing.
        /// </summary>
        public static bool IsAppRated;

        /// <summary>
        /// This is a public mutable List field, so it can be replaced or appended to at runtime.
        /// LoadData finds topics with FirstOrDefault on ID, so a duplicate ID would send the later
        /// topic's saved progress to the earlier topic. A saved ID missing from this list makes
        /// LoadData dereference a null result and throw. Topic order only affects the order of
        /// entries in the saved string, not how they are matched.
        /// </summary>
        public static List<TopicModel> Topics = new List<TopicModel>
        {
            new TopicModel()
            {
                // Topic IDs run 0 to 3 in list order, but lookups go by ID, not position.
                // Reordering topics therefore keeps saved progress, while renumbering them loses
                // or misattributes it. Each ID is written before the '-' in the saved string; for
                // example, "2-1,5" means Science questions 1 and 5 are complete. A negative ID
                // would put a leading '-' in its entry, so LoadData would read an empty first part
                // and Convert.ToInt32 would throw.
                ID = 0,
                TopicName = "Geography",
                Questions = new List<QuestionModel>
                {
                    new QuestionModel()
                    {
                        // Question Ids are unique only within a topic and restart in each topic.
                        // LoadData filters the chosen topic's own Questions by Id, so two
                        // questions sharing an Id in one topic would be marked complete together.
                        // Context wraps the choices in an e element whose text starts with the
                        // RADIO prefix, followed by options separated by '|'. Nothing in this
                        // class says which option is correct, so option order, the prefix and the
                        // separators should be kept as they are when editing.
                        Id = 1,
                        Question = "Midway between very steep rapids and a low waterfall, the largest by volume of annual flow rate in the world, these falls are where?",
                        Context = "<e>RADIO:Democratic Republic of Congo|Paraguay and Brazil|Champasak Province, Laos|Oregon and Washington, USA</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 2,
                        Question = "Which capital city sits at the lowest level (related to sea level)?",
                        Context = "<e>RADIO:Baku, Azerbaijan|Tunis, Tunisia|Amsterdam, the Netherlands|Bissau, Guinea-Bissau</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 3,
                        Question = "Where is the Pantanal?",
                        Context = "<e>RADIO:Mainly in Brazil|In Portugal|In the south of France|In southern Italy</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 4,
                        Question = "What is the area immediately to the north of the savannas in southern Sudan called?",
                        Context = "<e>RADIO:Sahel|Seashore|Sahara|Steppes</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 5,
                        Question = "Which US state consists of two separate peninsulas, separated by the Straits of Mackinac, a five-mile (8 km)-wide channel?",
                        Context = "<e>RADIO:Michigan|Minnesota|Illinois|Wisconsin</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 6,
                        Question = "Where is the submarine, 70 km long and 30 km wide, Marsili volcano?",
                        Context = "<e>RADIO:In the Tyrrhenian Sea, off the southwestern coast of Italy|In the central Pacific Ocean|In the Mediterranean Sea, off the coast of Libya|In the Indian Ocean, off the south-eastern coast of Somalia</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 7,
                        Question = "What kind of soil type is found thickest, globally, in land near the Missouri River in Iowa, USA, at the edges of the Gobi Desert and beside the Yellow River in China?",
                        Context = "<e>RADIO:Loess|Loam|Clay|Peat</e>",
                    },
                },
            },
            new TopicModel()
            {
                ID = 1,
                TopicName = "People",
                Questions = new List<QuestionModel>()
                {
                    new QuestionModel()
                    {
                        // People restarts at Id 1, overlapping Geography's Ids. That works because
                        // saved progress scopes Ids by topic ID: "0-1|1-1" marks the first
                        // question of each of these two topics. Quotation marks inside questions
                        // are escaped with backslashes. Option text must not contain '|', since
                        // that character separates the choices in this format. None of these
                        // entries sets InfoLink, so it stays null for every question.
                        Id = 1,
                        Question = "Who appeared in the films \"Gigli\", \"Jersey Girl\", \"El Cantante\" and \"The Back-Up Plan\"?",
                        Context = "<e>RADIO:Jennifer Lopez|Catherine Zeta-Jones|Renee Zellweger|Jennifer Aniston</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 2,
                        Question = "Which of these people was not one of \"the three musketeers\"?",
                        Context = "<e>RADIO:D'Artagnan|Porthos|Athos|Aramis</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 3,
                        Question = "Who co-founded the Scottish comedy and folk-pop duo The Humblebums?",
                        Context = "<e>RADIO:Tam Harvey|Pete Seeger|Gerry Rafferty|Jim Carey</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 4,
                        Question = "The character Chancey Gardener figures in which 1979 American comedy film?",
                        Context = "<e>RADIO:Being There|The Muppet Movie|Monty Python's Life of Brian|Manhattan</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 5,
                        Question = "Who is credited with inventing the gyroscope?",
                        Context = "<e>RADIO:Léon Foucault|Leonardo da Vinci|Robert Hooke|Michael Faraday</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 6,
                        Question = "From 1926 to 1930 Jelly Roll Morton led which jazz band?",
                        Context = "<e>RADIO:Red Hot Peppers|Blood, Sweat & Tears|Geneva Place Blues Band|The Jazz Knights</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 7,
                        Question = "Who directed the 1993 film \"Schindler's List\", which was based on the novel \"Schindler's Ark\" by Thomas Keneally?",
                        Context = "<e>RADIO:Steven Spielberg|Dan Rather|Clint Eastwood|Ron Howard</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 8,
                        Question = "A landmark decision by the US Supreme Court in 1966 was in favour of what appellant?",
                        Context = "<e>RADIO:Ernesto Miranda|Norma McCorvey, under the name of Jane Roe|Sam Sheppard|Angelika Schneider</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 9,
                        Question = "In the 2000 film, who played \"Billy Elliot\"s dancing teacher?",
                        Context = "<e>RADIO:Julie Walters|Felicity Kendall|mis brodie|Helen Mirren</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 10,
                        Question = "What was the profession of Hamlet in the play of the same name by William Shakespeare?",
                        Context = "<e>RADIO:Prince|Gravedigger|Jester|Playwright</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 11,
                        Question = "Who played Jasper in \"The 101 Dalmatians\", a 1996 live-action film produced by Walt Disney Pictures?",
                        Context = "<e>RADIO:Hugh Laurie|Tim McInnerny|Jeff Daniels|John Shrapnel</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 12,
                        Question = "Who led his troops to victory against Guthrum's Danish army at the Battle of Edington?",
                        Context = "<e>RADIO:Alfred the Great|Canute|Ethelred I|King Arthur</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 13,
                        Question = "Who composed the jazz piece \"In a Mist\" (1927)?",
                        Context = "<e>RADIO:Bix Beiderbecke|Duke Ellington|Jelly Roll Morton|Jimmie Rodgers</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 14,
                        Question = "The books \"The Lion in the Meadow\", \"The Witch in the Cherry Tree\", \"The Haunting\", \"The Man Whose Mother Was a Pirate\", The Changeover\", \"The Tin Can Band and other poems\", and \"The Tale of a Tail\" were written by whom?",
                        Context = "<e>RADIO:Margaret Mahy|Roald Dahl|Julia Donald|Eric Carle</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 15,
                        Question = "Who was Emperor of Rome during the great fire of 64AD?",
                        Context = "<e>RADIO:Nero|Hadrian|Commodus|Julius Caesar</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 16,
                        Question = "What boxer challenged Jack Dempsey in 1923 for the world heavyweight title, in what boxing historian Bert Sugar described as the greatest fight in the history of the sport?",
                        Context = "<e>RADIO:Luis Ángel Firpo|Bill Brennan|Gene Tunney|Jess Willard</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 17,
                        Question = "Who played Inspector Clouseau in the films made from 1963 to 1978?",
                        Context = "<e>RADIO:Peter Sellers|Peter Finch|Steve Martin|David Niven</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 18,
                        Question = "Where was the exotic dancer, courtesan and spy Mata Hari born and where did she die?",
                        Context = "<e>RADIO:Netherlands, and France|Dutch East Indies, and France|France, and France|UK, and France</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 19,
                        Question = "Who was the first person, in 1969, to join the Rolling Stones after they had become well-established?",
                        Context = "<e>RADIO:Mick Taylor|Brian Jones|Ronnie Wood|Bill Wyman</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 20,
                        Question = "Mrs Do-As-You-Be-Done-By features in what children's book?",
                        Context = "<e>RADIO:The Water Babies|Letters from Bobs|Ameliaranne and the Green Umbrella|The Adventures of Milly-Molly-Mandy</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 21,
                        Question = "The stage name or pseudonym of which early 20th century performer means \"eye of the day\" in Indonesian dialect?",
                        Context = "<e>RADIO:Margaretha Geertruida MacLeod (neé Zelle)|Augustina Iglesias Otero|Lily Langtry|Virginia Hall</e>",
                    },
                }
            },
            new TopicModel()
            {
                ID = 2,
                TopicName = "Science",
                Questions = new List<QuestionModel>()
                {
                    new QuestionModel()
                    {
                        // Science holds fourteen questions with Ids 1 to 14. Completing any four
                        // questions across all topics, for instance Science 1 to 4, lifts
                        // RateApp's total above three and brings up the rating prompt while
                        // IsAppRated is still false. Adding a question only needs a new
                        // QuestionModel with an Id not yet used in this topic. Existing Ids should
                        // keep their meaning, because a saved "2-..." entry would otherwise mark a
                        // different question complete.
                        Id = 1,
                        Question = "What is the name given to a bone fracture when one part of it is driven into another?",
                        Context = "<e>RADIO:Impacted|Compound|Greenstick|Comminuted</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 2,
                        Question = "Which of these is most attracted by a magnet?",
                        Context = "<e>RADIO:Metal|Wool|Plastic|Water</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 3,
                        Question = "For a point in mathematics, what describes a set of points containing it where one can move in any direction away from that point without leaving the set?",
                        Context = "<e>RADIO:Neighbourhood|District|Topography|Continent</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 4,
                        Question = "What causes the sting caused by a nettle or an ant?",
                        Context = "<e>RADIO:Formic acid|Ascorbic acid|Oxalic acid|Folic acid</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 5,
                        Question = "Which small marsupial, thought extinct until 1994, now survives naturally only in Two Peoples Bay Nature Reserve in Western Australia, in estimated numbers of about 70?",
                        Context = "<e>RADIO:Potoroo|Cuscus|Quokka|Dunnart</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 6,
                        Question = "What was the name for a foul smell believed to carry diseases, since discredited by the discovery of infectious agents?",
                        Context = "<e>RADIO:Miasma|Seepage|Majorca|Moa Point</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 7,
                        Question = "What instrument was designed to measure variations in temperature by the expansion or contraction of a liquid or gas?",
                        Context = "<e>RADIO:Thermometer|Gasometer|Barometer|Anemometer</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 8,
                        Question = "What is the name for a pheasant's nest?",
                        Context = "<e>RADIO:Nide|Phantom|Quaillery|Point</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 9,
                        Question = "What are Halley's, Hale-Bopp, Kohoutek, West, Hyakutake and McNaught?",
                        Context = "<e>RADIO:Comets|Stars|Planets|Black Holes</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 10,
                        Question = "What is another name for China clay?",
                        Context = "<e>RADIO:Kaolin|Bartle|Lanolin|Detritus</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 11,
                        Question = "Which branch of mathematics was named after the Latin for \"small pebble\"?",
                        Context = "<e>RADIO:Calculus|Geometry|Trigonometry|Algebra</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 12,
                        Question = "What is the name for two collections of lymphoid tissues, one on either side of the throat, level with the base of the tongue?",
                        Context = "<e>RADIO:Tonsils|Thoraces|Tracheae|Nostrils</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 13,
                        Question = "How many degrees do the internal angles of an octagon add up to?",
                        Context = "<e>RADIO:1080|720|360|180</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 14,
                        Question = "What do myrmecologists study?",
                        Context = "<e>RADIO:Ants|Fish|Reptiles|Gerbils</e>",
                    },
                }
            },
            new TopicModel()
            {
                ID = 3,
                TopicName = "Entertainment",
                Questions = new List<QuestionModel>()
                {
                    new QuestionModel()
                    {
                        // Unlike the other topics, Entertainment starts at Id 0, so its thirteen
                        // questions use Ids 0 to 12. Zero is a valid saved Id: Save writes, for
                        // example, "3-0,4", and LoadData parses "0" back with Convert.ToInt32, so
                        // that question is restored as complete. When no question in this topic is
                        // complete, Save still writes "3-" and LoadData skips it through the
                        // empty-string check.
                        Id = 0,
                        Question = "When was the \"Prince of Denmark's March\" or the \"Trumpet Voluntary\", which was played at the marriage of Prince Charles and Lady Diana Spencer in 1981, composed?",
                        Context = "<e>RADIO:late 17th century|mid 20th century|Mid 19th century|late 15th century</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 1,
                        Question = "What music is Wu-Tang Clan known for?",
                        Context = "<e>RADIO:Hip hop|Hong Kong rock|Hard rock|Chinese folk music</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 2,
                        Question = "What is the name of a famous concerto by Vivaldi?",
                        Context = "<e>RADIO:The Four Seasons|The One Year|The Twelve Months|The Third Trimester</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 3,
                        Question = "\"Rock 'n' Roll\", a play by Tom Stoppard that premiered in 2006, takes place in Cambridge, England and what other city?",
                        Context = "<e>RADIO:Prague|Tel Aviv|Memphis|Istanbul</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 4,
                        Question = "Prints of which 1927 silent German expressionist science fiction film directed by Fritz Lang were discovered in Australia, the Museo del Cine in Buenos Aires, Argentina and the National Film Archive of New Zealand, to become the basis for a restoration project for a DVD/BD?",
                        Context = "<e>RADIO:Metropolis|Modern Times|R.U.R. (Rossum's Universal Robots)|Things to Come</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 5,
                        Question = "In the 18th century, Capability Brown popularised the naturalistic style of what?",
                        Context = "<e>RADIO:Landscape gardening|Painting|Sculpture|Architecture</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 6,
                        Question = "Who painted the famous painting known as \"The Night Watch\"?",
                        Context = "<e>RADIO:Rembrandt|Cézanne|Renoir|Gainsborough</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 7,
                        Question = "What is the character \"George\" from the UK TV series \"Rainbow\"?",
                        Context = "<e>RADIO:Hippopotamus|Human|Monkey|Bear</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 8,
                        Question = "What is the \"boot\" in the title of the 1981 film \"Das Boot\"?",
                        Context = "<e>RADIO:A submarine|Galoshes|A moccasin|A warship</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 9,
                        Question = "Norman Wisdom and Fulton Mackay, together with Judi Dench and Stephanie Cole, starred in which critically acclaimed 1981 BBC \"Playhouse\" TV play?",
                        Context = "<e>RADIO:Going Gently|Junfans Attic|Five Children and It|Where on Earth Is ... Katy Manning</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 10,
                        Question = "Which is a 2012 Broadway musical with which Cyndi Lauper is associated?",
                        Context = "<e>RADIO:Kinky Boots|Clybourne Park|End of the Rainbow|Bring It On: The Musical.</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 11,
                        Question = "Which children's book, published in 1941, has the secondary title \"The Scarecrow of Scatterbrook\"?",
                        Context = "<e>RADIO:Worzel Gummidge|The Ballad of Reading Gaol|Ozma of Oz|Scaredycrow</e>",
                    },
                    new QuestionModel()
                    {
                        Id = 12,
                        Question = "Gioachino Rossini is said to have arranged much of the music of what 1816 comic opera expressly for a reigning Italian soprano at the time?",
                        Context = "<e>RADIO:The Barber of Seville|Tancredi|Pygmalion|Otello</e>",
                    },
                }
            }
        };
    }
}
