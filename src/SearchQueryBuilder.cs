/*
 * Builds a search URL from keyword and filter inputs, and walks the search results in the
 * automated browser to find the entry whose name and photo match a known profile.
 * FindMatchingProfile starts the browser and normalizes the name through a fixed chain of
 * substitutions. It then passes that name as the only input to BuildSearchQuery, navigates to the
 * resulting URL and compares each result's photo address with the given one. BuildRequestHeaders
 * assembles a header set from fixed lookup pairs, two AppController values and one argument. Every
 * fixed text fragment comes from StringTable lookups, so the exact wording of queries and headers
 * is defined there.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using HtmlAgilityPack;
using OpenQA.Selenium;

internal sealed class SearchQueryBuilder
{
	/// <summary>
	/// A non-empty presetQuery is returned as is, and every other argument is ignored. Otherwise
	/// the query is assembled in a fixed order: keywords, the option fragment, the firstValues
	/// list, the secondValues list, then fourthValue, fifthValue and thirdValue, and finally a
	/// closing fragment. A null or empty optional value adds nothing.
	/// </summary>
	public static string BuildSearchQuery(string keywords, bool firstOption, bool secondOption, string firstValues, string secondValues, string thirdValue, string fourthValue, string fifthValue, string presetQuery)
	{
		if (!string.IsNullOrEmpty(presetQuery))
		{
			return presetQuery;
		}
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(StringTable.Lookup(-61933361) + keywords + StringTable.Lookup(-61942679));
		// When both options are false, no option fragment is added. Each of the other three
		// combinations adds its own fragment, so at most one option fragment is ever appended.
		bool flag = !firstOption && !secondOption;
		if (!flag)
		{
			if (firstOption && secondOption)
			{
				stringBuilder.Append(StringTable.Lookup(-61933425));
			}
			else
			{
				if (!firstOption && secondOption)
				{
					stringBuilder.Append(StringTable.Lookup(-61933393));
				}
				else
				{
					if (firstOption && !secondOption)
					{
						stringBuilder.Append(StringTable.Lookup(-61933499));
					}
				}
			}
		}
		if (!string.IsNullOrEmpty(firstValues))
		{
			// Splitting on commas keeps empty items, so "a,,b" yields three entries with an empty
			// one in the middle. Each entry gets a leading double quote and the same trailing
			// fragment.
			List<string> list = firstValues.Split(new char[]
			{
				','
			}).SelectMany((string item) => new[] { item }).ToList<string>();
			StringBuilder stringBuilder2 = new StringBuilder();
			foreach (string value in list)
			{
				stringBuilder2.Append('"');
				stringBuilder2.Append(value);
				stringBuilder2.Append(StringTable.Lookup(-61933445));
			}
			string text = stringBuilder2.ToString();
			// Removes only the last character of the joined list, which is the final character of
			// the fragment added after the last item.
			text = text.Substring(0, text.Length - 1);
			// Two replacements run on the joined list before it is wrapped between an opening and
			// a closing fragment. FindMatchingProfile applies the same two replacement pairs to
			// the name.
			stringBuilder.Append(StringTable.Lookup(-61933470) + text.Replace(StringTable.Lookup(-61936547), StringTable.Lookup(-61933541)).Replace(StringTable.Lookup(-61945477), StringTable.Lookup(-61933567)) + StringTable.Lookup(-61933513));
		}
		if (!string.IsNullOrEmpty(secondValues))
		{
			// Handled exactly like firstValues, differing only in the opening fragment, so a
			// change to one block usually belongs in both.
			List<string> list2 = secondValues.Split(new char[]
			{
				','
			}).SelectMany((string item) => new[] { item }).ToList<string>();
			StringBuilder stringBuilder3 = new StringBuilder();
			foreach (string value2 in list2)
			{
				stringBuilder3.Append('"');
				stringBuilder3.Append(value2);
				stringBuilder3.Append(StringTable.Lookup(-61933445));
			}
			string text2 = stringBuilder3.ToString();
			text2 = text2.Substring(0, text2.Length - 1);
			stringBuilder.Append(StringTable.Lookup(-61933506) + text2.Replace(StringTable.Lookup(-61936547), StringTable.Lookup(-61933541)).Replace(StringTable.Lookup(-61945477), StringTable.Lookup(-61933567)) + StringTable.Lookup(-61933513));
		}
		// These three single-value filters are appended in the order fourth, fifth, third. Each
		// sits between its own opening fragment and the same closing fragment used after the
		// keywords.
		if (!string.IsNullOrEmpty(fourthValue))
		{
			stringBuilder.Append(StringTable.Lookup(-61933528) + fourthValue + StringTable.Lookup(-61942679));
		}
		if (!string.IsNullOrEmpty(fifthValue))
		{
			stringBuilder.Append(StringTable.Lookup(-61933113) + fifthValue + StringTable.Lookup(-61942679));
		}
		if (!string.IsNullOrEmpty(thirdValue))
		{
			stringBuilder.Append(StringTable.Lookup(-61933065) + thirdValue + StringTable.Lookup(-61942679));
		}
		// The closing fragment is appended unconditionally, even when only keywords were given.
		stringBuilder.Append(StringTable.Lookup(-61933064));
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Returns a SalesNavSearchItem holding the profile id and display name of the first result
	/// whose photo address matches imageUrl up to a marker. It returns null when nothing matches,
	/// when the loop stops because AppController.IsRunning became false, or when an error other
	/// than the rethrown kind occurs.
	/// </summary>
	public static SalesNavSearchItem FindMatchingProfile(string source, string name, string imageUrl, string details, int attempt)
	{
		// The browser is started before the try block, so a failure here reaches the caller
		// instead of being logged.
		BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);
		try
		{
			ActivityLog.AddStatus(StringTable.Lookup(-61933178) + name);
			// When imageUrl contains the marker, it is treated as serialized image data. After
			// substitutions it is parsed as JSON into ProfileImage and replaced by rootUrl plus
			// the path segment of the artifact whose width is exactly 100.
			if (imageUrl.Contains(StringTable.Lookup(-61933124)))
			{
				imageUrl = imageUrl.Replace(StringTable.Lookup(-61933124), StringTable.Lookup(-61945485)).Replace(StringTable.Lookup(-61933137), StringTable.Lookup(-61942679));
				using (MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(imageUrl)))
				{
					DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(ProfileImage));
					ProfileImage profileImage = (ProfileImage)dataContractJsonSerializer.ReadObject(memoryStream);
					if (profileImage != null)
					{
						imageUrl = profileImage.rootUrl + profileImage.artifacts.Where((Artifact artifact) => artifact.width == 100).FirstOrDefault<Artifact>().fileIdentifyingUrlPathSegment;
					}
				}
			}
			// The name passes through a fixed chain of replacements, and their order matters. For
			// example, the replacement text of this first step is itself rewritten by a later
			// step, so reordering the steps changes the result.
			name = name.Replace(StringTable.Lookup(-61933229), StringTable.Lookup(-61946962));
			name = name.Replace(StringTable.Lookup(-61933241), string.Empty);
			details = details.Replace(StringTable.Lookup(-61933241), string.Empty);
			name = name.Replace(StringTable.Lookup(-61945477), StringTable.Lookup(-61933567));
			name = name.Replace(StringTable.Lookup(-61934376), StringTable.Lookup(-61933236));
			name = name.Replace(StringTable.Lookup(-61937710), StringTable.Lookup(-61933198));
			name = name.Replace(StringTable.Lookup(-61939655), StringTable.Lookup(-61933192));
			name = name.Replace(StringTable.Lookup(-61933202), StringTable.Lookup(-61933290));
			name = name.Replace(StringTable.Lookup(-61933284), StringTable.Lookup(-61933308));
			name = name.Replace(StringTable.Lookup(-61942679), StringTable.Lookup(-61933302));
			name = name.Replace(StringTable.Lookup(-61946962), StringTable.Lookup(-61933264));
			name = name.Replace(StringTable.Lookup(-61933274), StringTable.Lookup(-61933266));
			name = name.Replace(StringTable.Lookup(-61946628), StringTable.Lookup(-61962540));
			name = name.Replace(StringTable.Lookup(-61946652), StringTable.Lookup(-61962534));
			name = name.Replace(StringTable.Lookup(-61942316), StringTable.Lookup(-61962560));
			name = name.Replace(StringTable.Lookup(-61947788), StringTable.Lookup(-61962506));
			name = name.Replace(StringTable.Lookup(-61962500), StringTable.Lookup(-61962524));
			name = name.Replace(StringTable.Lookup(-61936547), StringTable.Lookup(-61933541));
			name = name.Replace(StringTable.Lookup(-61962518), StringTable.Lookup(-61962606));
			// Keeps only the text after the first comma. With no comma, IndexOf returns -1, so
			// Substring(0) keeps the whole string.
			details = details.Substring(details.IndexOf(',') + 1);
			VariableStore.UpsertVariable(StringTable.Lookup(-61962600), string.Empty);
			// Only the normalized name is supplied, with both options false and all other values
			// empty. The URL is therefore the keyword fragment plus the closing fragment.
			string html = BuildSearchQuery(name, false, false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			BrowserAutomation.NavigateTo(html, 20, true);
			IWebElement webElement = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
			IWebElement webElementX = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61940432), webElement);
			// If this element is absent, no result is examined and the method returns null.
			if (webElementX != null)
			{
				webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962567), webElement);
				List<IWebElement> listOfIWebElement = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), webElement);
				using (List<IWebElement>.Enumerator enumerator = listOfIWebElement.GetEnumerator())
				{
					// Iteration also stops as soon as AppController.IsRunning turns false, which
					// leaves the method to return null.
					while (enumerator.MoveNext() && AppController.IsRunning)
					{
						// An exception for one result is swallowed and the loop moves to the next
						// result. The pause at the end of the loop body is skipped in that case.
						try
						{
							IWebElement webElementX2 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962662), webElement);
							if (webElementX2 != null)
							{
								webElementX2.Click();
								AppController.WaitWhileRunning(5.0);
							}
							IWebElement current = enumerator.Current;
							string text = string.Empty;
							string text2 = string.Empty;
							// Results that contain the first checked class are passed over.
							// Otherwise three class names are tried in turn to find the block
							// holding the profile link.
							if (BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962627), current) == null)
							{
								IWebElement iwebElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962644), current);
								if (iwebElement == null)
								{
									iwebElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962728), current);
								}
								if (iwebElement == null)
								{
									iwebElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962700), current);
								}
								if (iwebElement != null)
								{
									string text3 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61941032), iwebElement).GetAttribute(StringTable.Lookup(-61939648));
									// The attribute value is trimmed by one of two removal pairs,
									// chosen by where a marker occurs. IndexOf <= 0 covers both a
									// missing marker (-1) and a marker at the very start (0).
									if (text3.IndexOf(StringTable.Lookup(-61947813)) <= 0)
									{
										text3 = text3.Replace(StringTable.Lookup(-61937937), string.Empty);
										text3 = text3.Replace(StringTable.Lookup(-61947788), string.Empty);
									}
									else
									{
										text3 = text3.Replace(StringTable.Lookup(-61947714), string.Empty);
										text3 = text3.Replace(StringTable.Lookup(-61947788), string.Empty);
									}
									text = text3;
									bool flag11 = string.IsNullOrEmpty(text);
									// A result whose profile id is empty after trimming is skipped
									// via continue, which also skips the pause at the end of the
									// loop body.
									if (flag11)
									{
										continue;
									}
									HtmlDocument htmlDocument = new HtmlDocument();
									htmlDocument.LoadHtml(iwebElement.GetAttribute(StringTable.Lookup(-61938691)));
									// Indexing [1] needs at least two matching elements. With
									// fewer, the exception goes to the per-result handler and the
									// result is skipped.
									if (BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61941032), iwebElement)[1].Text != null)
									{
										// The name is read from the block's HTML first. When that
										// node is missing, the code falls back to a nested element
										// two levels down, which is used only when each level has
										// more than one match.
										HtmlNode htmlNode = htmlDocument.DocumentNode.SelectSingleNode(StringTable.Lookup(-61962720));
										if (htmlNode == null)
										{
											IWebElement webElementX3 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962295), current);
											if (webElementX3 != null)
											{
												List<IWebElement> listOfIWebElement2 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61933766), webElementX3);
												if (listOfIWebElement2.Count > 1)
												{
													webElementX3 = listOfIWebElement2[0];
													listOfIWebElement2 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61933766), webElementX3);
													if (listOfIWebElement2.Count > 1)
													{
														webElementX3 = listOfIWebElement2[0];
														htmlDocument.LoadHtml(webElementX3.GetAttribute(StringTable.Lookup(-61938691)));
														htmlNode = htmlDocument.DocumentNode.SelectSingleNode(StringTable.Lookup(-61962263));
														if (htmlNode != null)
														{
															text2 = htmlNode.InnerText.Trim();
															text2 = text2.Replace(StringTable.Lookup(-61934561), string.Empty);
														}
													}
												}
											}
										}
										else
										{
											text2 = htmlNode.InnerText.Trim();
										}
										// Only results with a non-empty name reach the photo
										// comparison.
										if (!string.IsNullOrEmpty(text2))
										{
											IWebElement iwebElementX = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61962313), iwebElement);
											if (iwebElementX != null)
											{
												if (iwebElementX.GetAttribute(StringTable.Lookup(-61962307)) != null)
												{
													// Both addresses are compared case-insensitively up
													// to the first occurrence of the same marker, so any
													// differences after it are ignored. If either
													// address lacks the marker, Substring(0, -1) throws
													// and the per-result handler catches it.
													string a = imageUrl.Substring(0, imageUrl.IndexOf(StringTable.Lookup(-61962333)));
													string b = iwebElementX.GetAttribute(StringTable.Lookup(-61962307)).Substring(0, iwebElementX.GetAttribute(StringTable.Lookup(-61962307)).IndexOf(StringTable.Lookup(-61962333)));
													if (a.ToLower().Trim().Equals(b.ToLower().Trim()))
													{
														SalesNavSearchItem salesNavSearchItem = new SalesNavSearchItem();
														salesNavSearchItem.ProfileID = text;
														salesNavSearchItem.Name = text2;
														return salesNavSearchItem;
													}
												}
											}
										}
									}
								}
							}
							AppController.WaitWhileRunning(2.0);
						}
						catch (Exception)
						{
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			// Errors outside the per-result handler are logged with source, name, image address
			// and details joined by one separator. Only an error whose lower-cased message
			// contains a specific lookup text is rethrown; all others lead to null.
			new ErrorLogger(ex, source + StringTable.Lookup(-61936547) + name + StringTable.Lookup(-61936547) + imageUrl + StringTable.Lookup(-61936547) + details);
			if (ex.Message.ToLower().Contains(StringTable.Lookup(-61962325)))
			{
				throw ex;
			}
		}
		return null;
	}

	/// <summary>
	/// Builds five headers: two are fixed lookup pairs, one carries AppController.LastError, one
	/// AppController.TimeZoneSuffix, and one thirdValue.
	/// </summary>
	public static NameValueCollection BuildRequestHeaders(string firstValue, string secondValue, string thirdValue, string fourthValue)
	{
		NameValueCollection nameValueCollection = new NameValueCollection();
		nameValueCollection.Add(StringTable.Lookup(-61962401), AppController.LastError);
		nameValueCollection.Add(StringTable.Lookup(-61962418), thirdValue);
		nameValueCollection.Add(StringTable.Lookup(-61962395), StringTable.Lookup(-61962475));
		nameValueCollection.Add(StringTable.Lookup(-61962471), AppController.TimeZoneSuffix);
		nameValueCollection.Add(StringTable.Lookup(-61962488), StringTable.Lookup(-61962456));
		return nameValueCollection;
	}
}
